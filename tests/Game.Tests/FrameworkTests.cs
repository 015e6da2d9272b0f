/*
 * Exercises the framework's core services one at a time: tables loaded in two passes, language
 * lookup, time events driven frame by frame, the singleton registry's release order, and commands
 * that end either by finishing or by timing out. Each test starts from Harness.NewWorld so no
 * state carries over between tests. LoadTables and Frames are the shared helpers. Frames pairs
 * each EngineLoop.Frame with one TimeMgr.Update and can hand the resulting FrameTimer to a
 * callback.
 */
using System;
using System.Collections.Generic;
using Game.Commands;
using Game.Platform;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	// The studio framework's core: the tables over the data files, the language lookup, the time
	// events, the singleton registry and the commands.
	public class FrameworkTests
	{
		// The tables as GameMain loads them: the login tables in Awake, the client tables in InitEnd.
		static TableMgr LoadTables()
		{
			Harness.NewWorld();
			// The PlatformMgr is created here and not kept, so later code reaches it only through
			// PlatformMgr.singleton.
			new PlatformMgr();
			TableMgr tables = new TableMgr();
			// There are two load-then-init passes, login tables first and then client tables.
			// InitUnInitTables follows each load so the rows from that pass are initialised before
			// the next load.
			tables.LoadTables(tables.CollectClientLoginTables(new List<TableBaseMgr.TableLoader>()));
			tables.InitUnInitTables(TableInitType.GameTables);
			tables.LoadTables(tables.CollectClientTables(new List<TableBaseMgr.TableLoader>()));
			tables.InitUnInitTables(TableInitType.GameTables);
			return tables;
		}

		// Runs frames of the engine, each driving TimeMgr.Update as GameMain.Update does.
		static void Frames(TimeMgr time, int count, Action<FrameTimer> each = null)
		{
			// TimeMgr.Update runs after EngineLoop.Frame so it sees that frame's time. The
			// callback gets that same FrameTimer, which keeps commands.Update in step with the
			// timers.
			for (int i = 0; i < count; i++)
			{
				EngineLoop.Frame();
				FrameTimer f = time.Update();
				if (each != null)
					each(f);
			}
		}

		[Fact]
		public void LanguageLookupFallsBackToTheItemTable()
		{
			LoadTables();
			var lang = new LangManager();
			// The language type is set both in PlayerPrefs and on the static LangType, so the
			// lookup uses type 1 whichever one it reads.
			PlayerPrefs.SetInt("LangType", 1);
			LangManager.LangType = 1;
			Assert.Equal("이미 존재하는 닉네임입니다", lang.getLang("nickexist"));
			// Key "1" comes back with a colour tag in front, which is the item-table fallback the
			// test expects.
			Assert.Equal("[ffffff]소화기", lang.getLang("1"));
			Assert.Equal("[6799FF]트리플", lang.getTag(3));
			Assert.Equal("[8041D9]전설", lang.getTag(25));
			// The AI name must be one of the langaidata lines keyed 1. Carriage returns are
			// dropped before splitting on newlines so that CRLF files still match.
			Assert.Contains("1\t" + lang.getAINAME(), ((TextAsset)Resources.Load("Table/langaidata")).text.Replace("\r", "").Split('\n'));
		}

		[Fact]
		public void MissingRowsGiveNullOrNegative()
		{
			TableMgr tables = LoadTables();
			bool called = false;
			// Init with id 99 must neither run the callback nor select an SDK.
			PlatformMgr.singleton.Init(99, () => called = true);
			Assert.False(called);
			Assert.Null(PlatformMgr.singleton.curSDK);
			Assert.NotNull(tables._Msgbox[2]);
			Assert.Null(tables._Msgbox.GetItemByID(99));
			// getValue returns the row's price, or -1 when the row is absent. The string-keyed
			// config table also answers -1 for a key it does not hold.
			Assert.Equal(1000, tables._SkinPrice_Table.getValue(3));
			Assert.Equal(-1, tables._SkinPrice_Table.getValue(15));
			Assert.Equal(-1, tables._ConfigItem_Table.getValue("1_999"));
		}

		[Fact]
		public void TimeEventsRepeatFireOnceOrNotAtAllWhenCancelled()
		{
			Harness.NewWorld();
			var time = new TimeMgr();
			int repeat = 0, once = 0, cancelled = 0;
			// Over 100 frames the repeating event must fire exactly 3 times and the once event a
			// single time. The event cancelled straight after AddEvent must never fire, so Cancle
			// takes effect before the first Update.
			time.AddEvent(1, t => repeat++);
			time.AddOnceEvent(1, t => once++);
			time.AddEvent(1, t => cancelled++).Cancle();
			Frames(time, 100);
			Assert.Equal(3, repeat);
			Assert.Equal(1, once);
			Assert.Equal(0, cancelled);
		}

		/// <summary>
		/// Appends its name to a shared log when cleared, which lets the test see both the order
		/// and the number of ClearSingleton calls.
		/// </summary>
		class Recorder : ISingleton
		{
			public List<string> log;
			public string name;

			public void ClearSingleton()
			{
				log.Add(name);
			}
		}

		[Fact]
		public void SingletonsClearInReverseOrderOnce()
		{
			Harness.NewWorld();
			var log = new List<string>();
			var mgr = new SingletonMgr();
			foreach (string name in new[] { "time", "tables", "net" })
				mgr.AddSingleton(new Recorder { log = log, name = name });
			// ClearAddReleases is called twice, but the log holds three names, not six, so each
			// singleton is released once. The reversed order shows the last one added is released
			// first.
			mgr.ClearAddReleases();
			mgr.ClearAddReleases();
			Assert.Equal(new[] { "net", "tables", "time" }, log);
		}

		/// <summary>
		/// Counts updates and ends. It calls ToFinish on the update whose count equals finishAfter,
		/// so a finishAfter of -1 never finishes the command and only the timeout can end it.
		/// </summary>
		class WaitCommand : BaseCommand
		{
			public int updates, ends, finishAfter;

			public WaitCommand(float timeout, int finishAfter) : base(timeout)
			{
				this.finishAfter = finishAfter;
			}

			protected override void OnUpdate(FrameTimer ft)
			{
				if (++updates == finishAfter)
					ToFinish();
			}

			protected override void OnEnd()
			{
				ends++;
			}
		}

		[Fact]
		public void CommandsEndByToFinishOrByTheirTimeout()
		{
			Harness.NewWorld();
			var time = new TimeMgr();
			var commands = new CommandSet(null);
			// finishing has timeout 0 and finishes on its third update. timingOut has timeout 1
			// and never finishes, so it is still running after 20 frames. After 40 frames its
			// timeout has ended it, with 28 to 30 updates counted.
			var finishing = new WaitCommand(0, 3);
			var timingOut = new WaitCommand(1, -1);
			commands.Add(finishing);
			commands.Add(timingOut);
			Frames(time, 20, commands.Update);
			Assert.Equal(3, finishing.updates);
			Assert.Equal(1, finishing.ends);
			Assert.Equal(0, timingOut.ends);
			Frames(time, 20, commands.Update);
			Assert.InRange(timingOut.updates, 28, 30);
			Assert.Equal(1, timingOut.ends);
		}
	}
}
