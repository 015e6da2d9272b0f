/*
 * Encodes and decodes a fixed set of game data types in the protobuf wire format, acting as a
 * protobuf-net TypeModel. The knownTypes table gives each supported type an integer key,
 * GetKeyImpl looks that key up, and Serialize and Deserialize switch on it to reach the matching
 * static Write or Read overload. Writers emit fields under fixed numbers and mostly leave out
 * zero, null, false and Guid.Empty values, wrapping nested objects and dictionary entries in
 * length-prefixed sub-items. Most readers loop over field headers, assign the fields they know and
 * skip the rest, either filling the value passed in or creating a new instance. Field numbers and
 * wire types on both sides therefore have to change together.
 */
namespace Game {
  using ProtoBuf;
  using ProtoBuf.Meta;
  using System;
  using System.Collections.Generic;
  
  
  public sealed class PublicSerializer : ProtoBuf.Meta.TypeModel {
    
    /// <summary>
    /// Maps each supported type to the key that Serialize and Deserialize switch on. TalkData and
    /// SeerData share key 6 with BattleStateData, and PlayerBattleAsyncData shares key 7 with
    /// ObjectBattleAsyncData. A subtype is therefore routed through its base type's writer and
    /// reader, which wrap it in sub-message field 100 or 101. The initial capacity of 43 equals the
    /// number of entries added below.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<System.Type, int> knownTypes = new System.Collections.Generic.Dictionary<System.Type, int>(43);
    
    /// <summary>
    /// Runs once, before the class is first used. Dictionary.Add throws on a duplicate key, so
    /// listing a type twice makes the type initializer fail and leaves the whole serializer
    /// unusable. Two different types may share a key, as the subtype entries do. Any key added here
    /// needs matching cases in Serialize and Deserialize; without them the default branches write
    /// nothing and read null.
    /// </summary>
    static PublicSerializer() {
      PublicSerializer.knownTypes.Add(typeof(Game.Battles.Datas.TalkData), 6);
      PublicSerializer.knownTypes.Add(typeof(Game.Battles.Datas.SeerData), 6);
      PublicSerializer.knownTypes.Add(typeof(Game.Battles.Datas.PlayerBattleAsyncData), 7);
      PublicSerializer.knownTypes.Add(typeof(AddGiftData), 3);
      PublicSerializer.knownTypes.Add(typeof(BattlePlayerInfo), 4);
      PublicSerializer.knownTypes.Add(typeof(Game.Battles.Datas.BattleResult), 5);
      PublicSerializer.knownTypes.Add(typeof(Game.Battles.Datas.BattleStateData), 6);
      PublicSerializer.knownTypes.Add(typeof(Game.Battles.Datas.ObjectBattleAsyncData), 7);
      PublicSerializer.knownTypes.Add(typeof(ClientUseServerInfo), 8);
      PublicSerializer.knownTypes.Add(typeof(ConnectInfoData), 9);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.AccountInfo), 10);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.Announcement), 11);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.AnnouncementType), 12);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.BattleSceneAsyncData), 13);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.BattleSceneAsyncData.BattlePlayerInfo), 14);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.DevicesData), 15);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.DevicesDetailData), 16);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.GiftInfo), 17);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.PlatformData), 18);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.PlayerAsyncData), 19);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.PlayerInfo), 20);
      PublicSerializer.knownTypes.Add(typeof(Game.Data.StageData), 21);
      PublicSerializer.knownTypes.Add(typeof(GameServerRoom), 22);
      PublicSerializer.knownTypes.Add(typeof(GameServerStageData), 23);
      PublicSerializer.knownTypes.Add(typeof(GameServerState), 24);
      PublicSerializer.knownTypes.Add(typeof(Int64Flag), 25);
      PublicSerializer.knownTypes.Add(typeof(IntFlag), 26);
      PublicSerializer.knownTypes.Add(typeof(LoginData), 27);
      PublicSerializer.knownTypes.Add(typeof(Other), 28);
      PublicSerializer.knownTypes.Add(typeof(PickItemResult), 29);
      PublicSerializer.knownTypes.Add(typeof(PlayerPrefsData), 30);
      PublicSerializer.knownTypes.Add(typeof(PlayerRankData), 31);
      PublicSerializer.knownTypes.Add(typeof(PlayerRanking), 32);
      PublicSerializer.knownTypes.Add(typeof(ServerListSysData), 33);
      PublicSerializer.knownTypes.Add(typeof(SysBuffer), 34);
      PublicSerializer.knownTypes.Add(typeof(TeamData), 35);
      PublicSerializer.knownTypes.Add(typeof(TeamPlayerSysData), 36);
      // KeyValuePair types are registered as closed generic types, so only these exact key and
      // value combinations get a key. A pair with other type arguments gets -1 from GetKeyImpl
      // even when the same types appear here in another combination.
      PublicSerializer.knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<string, string>), 37);
      PublicSerializer.knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, ServerListSysData>), 38);
      PublicSerializer.knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>), 39);
      PublicSerializer.knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult>), 40);
      PublicSerializer.knownTypes.Add(typeof(System.Collections.Generic.KeyValuePair<int, int>), 41);
      // The enum has its own key so it can be written as a top-level value. Used as the ot field
      // of PickItemResult, it is encoded inline by that writer instead.
      PublicSerializer.knownTypes.Add(typeof(eDMMOp_Result), 42);
    }
    
    /// <summary>
    /// Writes AddGiftData fields 1 to 8, each only when it differs from its type's default, so an
    /// all-default object produces an empty message. The exact-type check rejects subclasses,
    /// because no subtype field numbers are defined for AddGiftData.
    /// </summary>
    private static void Write(AddGiftData a, ProtoWriter b) {
      if ((a.GetType() != typeof(AddGiftData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(AddGiftData), a.GetType());
      }
      // Guid.Empty counts as absent and is not written. The Guid is encoded by BclHelpers as a
      // nested length-delimited value, which is why the header uses WireType.String rather than a
      // fixed-width type.
      System.Guid c = a.playerID;
      if ((c != System.Guid.Empty)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoBuf.BclHelpers.WriteGuid(c, b);
      }
      int d = a.gold;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      // Only null strings are left out. An empty string is not null, so it is still written as a
      // zero-length field 3 and reads back as a string, not as an absent field.
      string e = a.skins;
      if ((e != null)) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, b);
        ProtoWriter.WriteString(e, b);
      }
      string f = a.gift_type;
      if ((f != null)) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, b);
        ProtoWriter.WriteString(f, b);
      }
      int g = a.id;
      if ((g != 0)) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteInt32(g, b);
      }
      int h = a.count;
      if ((h != 0)) {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteInt32(h, b);
      }
      int i = a.typeMaxCount;
      if ((i != 0)) {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
        ProtoWriter.WriteInt32(i, b);
      }
      string j = a.resCode;
      if ((j != null)) {
        ProtoWriter.WriteFieldHeader(8, WireType.String, b);
        ProtoWriter.WriteString(j, b);
      }
    }
    
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0 at the end of the current message. When the
    /// caller passes null, an instance is created on the first field of any number, including
    /// unknown ones, and registered with the reader through NoteObject before any value is
    /// assigned. If the message is empty, the instance is created after the loop instead, so the
    /// result is never null. Fields absent from the stream keep the values the object already had.
    /// </summary>
    private static AddGiftData Read(AddGiftData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            AddGiftData newRef = new AddGiftData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.playerID = ProtoBuf.BclHelpers.ReadGuid(b);
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            AddGiftData newRef0 = new AddGiftData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.gold = b.ReadInt32();
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            AddGiftData newRef1 = new AddGiftData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          // A string field is assigned only when ReadString returns non-null, so the previous
          // value of skins survives otherwise. The same guard is used for gift_type and resCode
          // below.
          AddGiftData val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.skins = val1;
          }
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            AddGiftData newRef2 = new AddGiftData();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          AddGiftData val2 = a;
          string val3 = b.ReadString();
          if ((val3 != null)) {
            val2.gift_type = val3;
          }
          continue;
        }
        if ((num == 5)) {
          if ((a == null)) {
            AddGiftData newRef3 = new AddGiftData();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          a.id = b.ReadInt32();
          continue;
        }
        if ((num == 6)) {
          if ((a == null)) {
            AddGiftData newRef4 = new AddGiftData();
            ProtoReader.NoteObject(newRef4, b);
            a = newRef4;
          }
          a.count = b.ReadInt32();
          continue;
        }
        if ((num == 7)) {
          if ((a == null)) {
            AddGiftData newRef5 = new AddGiftData();
            ProtoReader.NoteObject(newRef5, b);
            a = newRef5;
          }
          a.typeMaxCount = b.ReadInt32();
          continue;
        }
        if ((num == 8)) {
          if ((a == null)) {
            AddGiftData newRef6 = new AddGiftData();
            ProtoReader.NoteObject(newRef6, b);
            a = newRef6;
          }
          AddGiftData val4 = a;
          string val5 = b.ReadString();
          if ((val5 != null)) {
            val4.resCode = val5;
          }
          continue;
        }
        // An unknown field number still forces an instance into being. SkipField then discards the
        // value according to its wire type, so extra fields in the stream do not make the read
        // fail.
        if ((a == null)) {
          AddGiftData newRef7 = new AddGiftData();
          ProtoReader.NoteObject(newRef7, b);
          a = newRef7;
        }
        b.SkipField();
      }
      // Example: an empty sub-message with null input skips the loop entirely and reaches this
      // point, returning a fresh AddGiftData with playerID Empty and every int at 0.
      if ((a == null)) {
        AddGiftData newRef8 = new AddGiftData();
        ProtoReader.NoteObject(newRef8, b);
        a = newRef8;
      }
      return a;
    }
    
    /// <summary>
    /// Same scheme as AddGiftData, with four fields: guid as field 1 unless Empty, and icon, ply_id
    /// and pos as varints 2 to 4. This top-level BattlePlayerInfo is a different type from the
    /// nested BattleSceneAsyncData.BattlePlayerInfo, which has its own key and its own field
    /// layout.
    /// </summary>
    private static void Write(BattlePlayerInfo a, ProtoWriter b) {
      if ((a.GetType() != typeof(BattlePlayerInfo))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(BattlePlayerInfo), a.GetType());
      }
      System.Guid c = a.guid;
      if ((c != System.Guid.Empty)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoBuf.BclHelpers.WriteGuid(c, b);
      }
      int d = a.icon;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      int e = a.ply_id;
      if ((e != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(e, b);
      }
      int f = a.pos;
      if ((f != 0)) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteInt32(f, b);
      }
    }
    
    /// <summary>
    /// Example: a stream holding only field 4 with value 3, read with null input, creates a
    /// BattlePlayerInfo, leaves guid Empty and icon and ply_id at 0, and sets pos to 3. A field
    /// number above 4 is skipped but still causes the instance to be created.
    /// </summary>
    private static BattlePlayerInfo Read(BattlePlayerInfo a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            BattlePlayerInfo newRef = new BattlePlayerInfo();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.guid = ProtoBuf.BclHelpers.ReadGuid(b);
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            BattlePlayerInfo newRef0 = new BattlePlayerInfo();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.icon = b.ReadInt32();
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            BattlePlayerInfo newRef1 = new BattlePlayerInfo();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.ply_id = b.ReadInt32();
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            BattlePlayerInfo newRef2 = new BattlePlayerInfo();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          a.pos = b.ReadInt32();
          continue;
        }
        if ((a == null)) {
          BattlePlayerInfo newRef3 = new BattlePlayerInfo();
          ProtoReader.NoteObject(newRef3, b);
          a = newRef3;
        }
        b.SkipField();
      }
      if ((a == null)) {
        BattlePlayerInfo newRef4 = new BattlePlayerInfo();
        ProtoReader.NoteObject(newRef4, b);
        a = newRef4;
      }
      return a;
    }
    
    /// <summary>
    /// Unlike most writers here there is no exact-type check and no null test on a. fail goes to
    /// field 1 and win to field 2, both as varints and both skipped at 0, so a result with 0 fails
    /// and 0 wins writes nothing at all.
    /// </summary>
    private static void Write(Game.Battles.Datas.BattleResult a, ProtoWriter b) {
      int c = a.fail;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      int d = a.win;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
    }
    
    /// <summary>
    /// No instance is created in this routine. The value passed in, possibly default(BattleResult)
    /// from ReadBattleResult(object, ProtoReader), is filled and returned as it is.
    /// </summary>
    private static Game.Battles.Datas.BattleResult Read(Game.Battles.Datas.BattleResult a, ProtoReader b) {
      // Example: fields 1 = 2 and then 2 = 5 turn the default value into fail 2 and win 5. A field
      // repeated in the stream overwrites the earlier value, so the last occurrence wins.
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          a.fail = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          a.win = b.ReadInt32();
          continue;
        }
        b.SkipField();
      }
      return a;
    }
    
    /// <summary>
    /// Writes the runtime subtype instead of base fields: a TalkData goes into sub-message field
    /// 100 and a SeerData into field 101. The method returns right after, because the base type has
    /// no fields of its own. An exact BattleStateData produces an empty message, and any other
    /// subclass throws. A new subtype needs a test here before the final exact-type check, a
    /// matching branch in Read and a key in knownTypes.
    /// </summary>
    private static void Write(Game.Battles.Datas.BattleStateData a, ProtoWriter b) {
      Game.Battles.Datas.TalkData val0 = a as Game.Battles.Datas.TalkData;
      if ((a is Game.Battles.Datas.TalkData)) {
        ProtoWriter.WriteFieldHeader(100, WireType.String, b);
        // StartSubItem opens a length-prefixed nested message that EndSubItem closes with the same
        // token. Each StartSubItem here is paired with its EndSubItem; writing outside such a pair
        // would put subtype fields into the base message.
        SubItemToken writeSubItem = ProtoWriter.StartSubItem(null, b);
        Write(val0, b);
        ProtoWriter.EndSubItem(writeSubItem, b);
        return;
      }
      Game.Battles.Datas.SeerData val1 = a as Game.Battles.Datas.SeerData;
      if ((a is Game.Battles.Datas.SeerData)) {
        ProtoWriter.WriteFieldHeader(101, WireType.String, b);
        SubItemToken writeSubItem0 = ProtoWriter.StartSubItem(null, b);
        Write(val1, b);
        ProtoWriter.EndSubItem(writeSubItem0, b);
        return;
      }
      if ((a.GetType() != typeof(Game.Battles.Datas.BattleStateData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Battles.Datas.BattleStateData), a.GetType());
      }
    }
    
    /// <summary>
    /// Reads a BattleStateData whose concrete type is decided by the stream: field 100 yields a
    /// TalkData and field 101 a SeerData, while other fields, or none, leave a plain
    /// BattleStateData. Because the returned object can differ from the one passed in, callers have
    /// to use the return value rather than the argument.
    /// </summary>
    private static Game.Battles.Datas.BattleStateData Read(Game.Battles.Datas.BattleStateData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 100)) {
          // When an object of another type already exists, a TalkData is created and registered,
          // ProtoReader.Merge is called with the old object and the new instance, and its result
          // replaces a. When a is null this block is skipped; the cast below then yields null and
          // the TalkData reader creates the instance itself.
          if (((a != null) 
                      && !(a is Game.Battles.Datas.TalkData))) {
            ProtoReader protoReader = b;
            Game.Battles.Datas.BattleStateData finalValue = a;
            Game.Battles.Datas.TalkData newRef = new Game.Battles.Datas.TalkData();
            ProtoReader.NoteObject(newRef, b);
            a = ((Game.Battles.Datas.BattleStateData)(ProtoReader.Merge(protoReader, finalValue, newRef)));
          }
          // At this point a is either null or a TalkData. The nested reader fills it from the
          // sub-message opened by StartSubItem, and the object it returns becomes the new a.
          Game.Battles.Datas.TalkData val0 = ((Game.Battles.Datas.TalkData)(a));
          SubItemToken closeItem = ProtoReader.StartSubItem(b);
          Game.Battles.Datas.TalkData newRef0 = Read(val0, b);
          ProtoReader.EndSubItem(closeItem, b);
          a = newRef0;
          continue;
        }
        if ((num == 101)) {
          // Mirror of the field-100 branch for SeerData. Example: a stream with field 100 and
          // later field 101 first builds a TalkData and then merges it into a new SeerData, so the
          // last subtype field in the stream decides the result type.
          if (((a != null) 
                      && !(a is Game.Battles.Datas.SeerData))) {
            ProtoReader protoReader0 = b;
            Game.Battles.Datas.BattleStateData finalValue0 = a;
            Game.Battles.Datas.SeerData newRef1 = new Game.Battles.Datas.SeerData();
            ProtoReader.NoteObject(newRef1, b);
            a = ((Game.Battles.Datas.BattleStateData)(ProtoReader.Merge(protoReader0, finalValue0, newRef1)));
          }
          Game.Battles.Datas.SeerData val1 = ((Game.Battles.Datas.SeerData)(a));
          SubItemToken closeItem0 = ProtoReader.StartSubItem(b);
          Game.Battles.Datas.SeerData newRef2 = Read(val1, b);
          ProtoReader.EndSubItem(closeItem0, b);
          a = newRef2;
          continue;
        }
        // An unknown field on null input settles on the plain base type. A later field 100 or 101
        // still switches the type, through the merge branches above.
        if ((a == null)) {
          Game.Battles.Datas.BattleStateData newRef3 = new Game.Battles.Datas.BattleStateData();
          ProtoReader.NoteObject(newRef3, b);
          a = newRef3;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Battles.Datas.BattleStateData newRef4 = new Game.Battles.Datas.BattleStateData();
        ProtoReader.NoteObject(newRef4, b);
        a = newRef4;
      }
      return a;
    }
    
    /// <summary>
    /// Three fields: talking_pos and next_talk_pos as varints 1 and 3, and talkTime as a 4-byte
    /// float in field 2. When reached through the BattleStateData writer, sub-message field 100 is
    /// already open around this output.
    /// </summary>
    private static void Write(Game.Battles.Datas.TalkData a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Battles.Datas.TalkData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Battles.Datas.TalkData), a.GetType());
      }
      int c = a.talking_pos;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      // The float uses Fixed32, so it always takes 4 bytes. 0F is skipped, and because -0F
      // compares equal to 0F, a negative zero is skipped as well and reads back as whatever
      // talkTime held before.
      float d = a.talkTime;
      if ((d != 0F)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
        ProtoWriter.WriteSingle(d, b);
      }
      int e = a.next_talk_pos;
      if ((e != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(e, b);
      }
    }
    
    /// <summary>
    /// Same lazy-creation pattern as the other class readers: an instance appears on the first
    /// field, on an unknown field, or after the loop when the message is empty.
    /// </summary>
    private static Game.Battles.Datas.TalkData Read(Game.Battles.Datas.TalkData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Battles.Datas.TalkData newRef = new Game.Battles.Datas.TalkData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.talking_pos = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Game.Battles.Datas.TalkData newRef0 = new Game.Battles.Datas.TalkData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          // ReadSingle matches the Fixed32 encoding used by the writer; the two sides must keep
          // the same wire type for field 2.
          a.talkTime = b.ReadSingle();
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            Game.Battles.Datas.TalkData newRef1 = new Game.Battles.Datas.TalkData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.next_talk_pos = b.ReadInt32();
          continue;
        }
        if ((a == null)) {
          Game.Battles.Datas.TalkData newRef2 = new Game.Battles.Datas.TalkData();
          ProtoReader.NoteObject(newRef2, b);
          a = newRef2;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Battles.Datas.TalkData newRef3 = new Game.Battles.Datas.TalkData();
        ProtoReader.NoteObject(newRef3, b);
        a = newRef3;
      }
      return a;
    }
    
    /// <summary>
    /// seer_list is written unpacked, as one field-1 header plus a varint per element, so [3, 7]
    /// becomes two field-1 entries. A null or empty list writes nothing. The early return is
    /// harmless only because seer_list is the last and only field written.
    /// </summary>
    private static void Write(Game.Battles.Datas.SeerData a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Battles.Datas.SeerData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Battles.Datas.SeerData), a.GetType());
      }
      System.Collections.Generic.List<int> c = a.seer_list;
      if ((c == null)) {
        return;
      }
      // The List<int>.Enumerator struct is used directly and disposed in finally. Changing
      // seer_list while it is being written makes MoveNext throw.
      System.Collections.Generic.List<int>.Enumerator enumerator = c.GetEnumerator();
      try {
        while (enumerator.MoveNext()) {
          int d = enumerator.Current;
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
          ProtoWriter.WriteInt32(d, b);
        }
      }
        finally {
          enumerator.Dispose();
      }
    }
    
    /// <summary>
    /// Accepts both encodings of field 1. A packed block, announced by WireType.String, is read
    /// value by value until its length runs out; unpacked entries are read in a run for as long as
    /// the next header has the same field number.
    /// </summary>
    private static Game.Battles.Datas.SeerData Read(Game.Battles.Datas.SeerData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Battles.Datas.SeerData newRef = new Game.Battles.Datas.SeerData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          Game.Battles.Datas.SeerData val0 = a;
          // An existing seer_list is extended in place and not reassigned; only a list created
          // here is stored back, which is what the comparison of val2 and val1 below decides.
          // Example: existing [1] and stream entries 2 and 5 give [1, 2, 5] in the same list
          // object.
          System.Collections.Generic.List<int> val1 = val0.seer_list;
          System.Collections.Generic.List<int> val2 = val1;
          if ((val1 == null)) {
            val1 = new System.Collections.Generic.List<int>();
          }
          // The wire type of the current header tells the two encodings apart: a length-delimited
          // field 1 can only be the packed form, since plain ints are varints.
          if ((b.WireType == WireType.String)) {
            SubItemToken readPacked = ProtoReader.StartSubItem(b);
            while (ProtoReader.HasSubValue(WireType.Variant, b)) {
              val1.Add(b.ReadInt32());
            }
            ProtoReader.EndSubItem(readPacked, b);
          }
          else {
            int obj0 = b.FieldNumber;
            // A do-while is used because the header of the first value has already been consumed.
            // TryReadFieldHeader consumes the next header only when its number equals obj0, and
            // otherwise leaves it for the outer loop.
            do {
              val1.Add(b.ReadInt32());
            }
            while (b.TryReadFieldHeader(obj0));
          }
          System.Collections.Generic.List<int> obj1 = ((val2 == val1) ? null : val1);
          if ((obj1 != null)) {
            val0.seer_list = obj1;
          }
          continue;
        }
        if ((a == null)) {
          Game.Battles.Datas.SeerData newRef0 = new Game.Battles.Datas.SeerData();
          ProtoReader.NoteObject(newRef0, b);
          a = newRef0;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Battles.Datas.SeerData newRef1 = new Game.Battles.Datas.SeerData();
        ProtoReader.NoteObject(newRef1, b);
        a = newRef1;
      }
      return a;
    }
    
    /// <summary>
    /// Unlike BattleStateData, this base type has a field of its own. A PlayerBattleAsyncData is
    /// first written as sub-message field 100, and id is then written as field 1 for both the
    /// subtype and the base, so the wire order is 100 followed by 1. An exact ObjectBattleAsyncData
    /// writes only id, and any other subclass throws.
    /// </summary>
    private static void Write(Game.Battles.Datas.ObjectBattleAsyncData a, ProtoWriter b) {
      Game.Battles.Datas.PlayerBattleAsyncData val0 = a as Game.Battles.Datas.PlayerBattleAsyncData;
      if ((a is Game.Battles.Datas.PlayerBattleAsyncData)) {
        ProtoWriter.WriteFieldHeader(100, WireType.String, b);
        SubItemToken writeSubItem = ProtoWriter.StartSubItem(null, b);
        Write(val0, b);
        ProtoWriter.EndSubItem(writeSubItem, b);
      }
      else {
        if ((a.GetType() != typeof(Game.Battles.Datas.ObjectBattleAsyncData))) {
          TypeModel.ThrowUnexpectedSubtype(typeof(Game.Battles.Datas.ObjectBattleAsyncData), a.GetType());
        }
      }
      // id is written after the subtype branch on both paths, so it always lands in the base
      // message, outside the field-100 sub-message.
      int c = a.id;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
    }
    
    /// <summary>
    /// Fields may arrive in either order. In the order the writer uses, field 100 comes first and
    /// creates a PlayerBattleAsyncData, so the id from field 1 lands on that object. If field 1
    /// came first on null input, a plain ObjectBattleAsyncData would be created and later moved to
    /// the subtype by the merge in the field-100 branch.
    /// </summary>
    private static Game.Battles.Datas.ObjectBattleAsyncData Read(Game.Battles.Datas.ObjectBattleAsyncData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Battles.Datas.ObjectBattleAsyncData newRef = new Game.Battles.Datas.ObjectBattleAsyncData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.id = b.ReadInt32();
          continue;
        }
        if ((num == 100)) {
          // Same subtype switch as in the BattleStateData reader: an existing object of the wrong
          // type is replaced by a new PlayerBattleAsyncData after Merge, and the returned object,
          // not the original argument, carries the data.
          if (((a != null) 
                      && !(a is Game.Battles.Datas.PlayerBattleAsyncData))) {
            ProtoReader protoReader = b;
            Game.Battles.Datas.ObjectBattleAsyncData finalValue = a;
            Game.Battles.Datas.PlayerBattleAsyncData newRef1 = new Game.Battles.Datas.PlayerBattleAsyncData();
            ProtoReader.NoteObject(newRef1, b);
            a = ((Game.Battles.Datas.ObjectBattleAsyncData)(ProtoReader.Merge(protoReader, finalValue, newRef1)));
          }
          Game.Battles.Datas.PlayerBattleAsyncData val = ((Game.Battles.Datas.PlayerBattleAsyncData)(a));
          SubItemToken closeItem = ProtoReader.StartSubItem(b);
          Game.Battles.Datas.PlayerBattleAsyncData val0 = Read(val, b);
          ProtoReader.EndSubItem(closeItem, b);
          a = val0;
          continue;
        }
        if ((a == null)) {
          Game.Battles.Datas.ObjectBattleAsyncData newRef0 = new Game.Battles.Datas.ObjectBattleAsyncData();
          ProtoReader.NoteObject(newRef0, b);
          a = newRef0;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Battles.Datas.ObjectBattleAsyncData newRef2 = new Game.Battles.Datas.ObjectBattleAsyncData();
        ProtoReader.NoteObject(newRef2, b);
        a = newRef2;
      }
      return a;
    }
    
    /// <summary>
    /// Seven fields: info as a nested PlayerInfo in field 1, pos and ply_id as varints 2 and 3,
    /// video_sn, video_uid and video_usign as strings 4, 6 and 7, and dead as a boolean in field 5.
    /// When reached from the ObjectBattleAsyncData writer, all of them sit inside sub-message field
    /// 100.
    /// </summary>
    private static void Write(Game.Battles.Datas.PlayerBattleAsyncData a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Battles.Datas.PlayerBattleAsyncData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Battles.Datas.PlayerBattleAsyncData), a.GetType());
      }
      // A null info is left out entirely; reading such a message then leaves info as it was on the
      // target object.
      Game.Data.PlayerInfo val = a.info;
      if ((val != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        SubItemToken writeSubItem = ProtoWriter.StartSubItem(val, b);
        Write(val, b);
        ProtoWriter.EndSubItem(writeSubItem, b);
      }
      int c = a.pos;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      int d = a.ply_id;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      string e = a.video_sn;
      if ((e != null)) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, b);
        ProtoWriter.WriteString(e, b);
      }
      // Booleans are skipped when false, so only dead = true reaches the wire, as varint 1.
      bool f = a.dead;
      if ((f != false)) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteBoolean(f, b);
      }
      string g = a.video_uid;
      if ((g != null)) {
        ProtoWriter.WriteFieldHeader(6, WireType.String, b);
        ProtoWriter.WriteString(g, b);
      }
      string h = a.video_usign;
      if ((h != null)) {
        ProtoWriter.WriteFieldHeader(7, WireType.String, b);
        ProtoWriter.WriteString(h, b);
      }
    }
    
    /// <summary>
    /// Standard lazy-creation reader; the returned instance is what the ObjectBattleAsyncData
    /// reader stores as the new base object.
    /// </summary>
    private static Game.Battles.Datas.PlayerBattleAsyncData Read(Game.Battles.Datas.PlayerBattleAsyncData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Battles.Datas.PlayerBattleAsyncData newRef = new Game.Battles.Datas.PlayerBattleAsyncData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          Game.Battles.Datas.PlayerBattleAsyncData val0 = a;
          // The current info is passed to the PlayerInfo reader, so nested fields merge into the
          // existing object; a null info yields a new PlayerInfo, which is then stored. A second
          // field 1 in the stream merges into the same PlayerInfo rather than replacing it.
          Game.Data.PlayerInfo val1 = a.info;
          SubItemToken closeItem = ProtoReader.StartSubItem(b);
          Game.Data.PlayerInfo val2 = Read(val1, b);
          ProtoReader.EndSubItem(closeItem, b);
          if ((val2 != null)) {
            val0.info = val2;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Game.Battles.Datas.PlayerBattleAsyncData newRef0 = new Game.Battles.Datas.PlayerBattleAsyncData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.pos = b.ReadInt32();
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            Game.Battles.Datas.PlayerBattleAsyncData newRef1 = new Game.Battles.Datas.PlayerBattleAsyncData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.ply_id = b.ReadInt32();
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            Game.Battles.Datas.PlayerBattleAsyncData newRef2 = new Game.Battles.Datas.PlayerBattleAsyncData();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          Game.Battles.Datas.PlayerBattleAsyncData val3 = a;
          string val4 = b.ReadString();
          if ((val4 != null)) {
            val3.video_sn = val4;
          }
          continue;
        }
        if ((num == 5)) {
          if ((a == null)) {
            Game.Battles.Datas.PlayerBattleAsyncData newRef3 = new Game.Battles.Datas.PlayerBattleAsyncData();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          a.dead = b.ReadBoolean();
          continue;
        }
        if ((num == 6)) {
          if ((a == null)) {
            Game.Battles.Datas.PlayerBattleAsyncData newRef4 = new Game.Battles.Datas.PlayerBattleAsyncData();
            ProtoReader.NoteObject(newRef4, b);
            a = newRef4;
          }
          Game.Battles.Datas.PlayerBattleAsyncData val5 = a;
          string val6 = b.ReadString();
          if ((val6 != null)) {
            val5.video_uid = val6;
          }
          continue;
        }
        if ((num == 7)) {
          if ((a == null)) {
            Game.Battles.Datas.PlayerBattleAsyncData newRef5 = new Game.Battles.Datas.PlayerBattleAsyncData();
            ProtoReader.NoteObject(newRef5, b);
            a = newRef5;
          }
          Game.Battles.Datas.PlayerBattleAsyncData val7 = a;
          string val8 = b.ReadString();
          if ((val8 != null)) {
            val7.video_usign = val8;
          }
          continue;
        }
        if ((a == null)) {
          Game.Battles.Datas.PlayerBattleAsyncData newRef6 = new Game.Battles.Datas.PlayerBattleAsyncData();
          ProtoReader.NoteObject(newRef6, b);
          a = newRef6;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Battles.Datas.PlayerBattleAsyncData newRef7 = new Game.Battles.Datas.PlayerBattleAsyncData();
        ProtoReader.NoteObject(newRef7, b);
        a = newRef7;
      }
      return a;
    }
    
    /// <summary>
    /// Field numbers are 1, 4, 5 and 9; other numbers are not written for this type, and a reader
    /// skips them if they appear. No exact-type check is made and a is not null-checked.
    /// </summary>
    private static void Write(ClientUseServerInfo a, ProtoWriter b) {
      int c = a.id;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      string d = a.ip;
      if ((d != null)) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, b);
        ProtoWriter.WriteString(d, b);
      }
      int e = a.port;
      if ((e != 0)) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteInt32(e, b);
      }
      bool f = a.isTest;
      if ((f != false)) {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
        ProtoWriter.WriteBoolean(f, b);
      }
    }
    
    /// <summary>
    /// Fills and returns the value passed in without creating one. Deserialize reaches it through
    /// ReadClientUseServerInfo, which supplies default(ClientUseServerInfo) for a null object.
    /// isTest comes from field 9 as a boolean varint.
    /// </summary>
    private static ClientUseServerInfo Read(ClientUseServerInfo a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          a.id = b.ReadInt32();
          continue;
        }
        if ((num == 4)) {
          string val0 = b.ReadString();
          if ((val0 != null)) {
            a.ip = val0;
          }
          continue;
        }
        if ((num == 5)) {
          a.port = b.ReadInt32();
          continue;
        }
        if ((num == 9)) {
          a.isTest = b.ReadBoolean();
          continue;
        }
        b.SkipField();
      }
      return a;
    }
    
    /// <summary>
    /// ServiceType goes to field 1, guid to field 2 unless Empty, and each _params entry becomes
    /// its own field-3 sub-message holding a string pair, key as 1 and value as 2. Dictionary
    /// enumeration order is not specified, so entries may appear on the wire in any order.
    /// </summary>
    private static void Write(ConnectInfoData a, ProtoWriter b) {
      if ((a.GetType() != typeof(ConnectInfoData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(ConnectInfoData), a.GetType());
      }
      string c = a.ServiceType;
      if ((c != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteString(c, b);
      }
      System.Guid d = a.guid;
      if ((d != System.Guid.Empty)) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        ProtoBuf.BclHelpers.WriteGuid(d, b);
      }
      // _params is the last field, so the early return on null skips nothing; a field added after
      // it would have to move below this check.
      System.Collections.Generic.Dictionary<string, string> e = a._params;
      if ((e == null)) {
        return;
      }
      System.Collections.Generic.Dictionary<string, string>.Enumerator enumerator = e.GetEnumerator();
      try {
        while (enumerator.MoveNext()) {
          System.Collections.Generic.KeyValuePair<string, string> f = enumerator.Current;
          ProtoWriter.WriteFieldHeader(3, WireType.String, b);
          SubItemToken writeSubItem = ProtoWriter.StartSubItem(null, b);
          Write(f, b);
          ProtoWriter.EndSubItem(writeSubItem, b);
        }
      }
        finally {
          enumerator.Dispose();
      }
    }
    
    /// <summary>
    /// Standard lazy-creation reader for the two scalar fields, with a dictionary field that merges
    /// into an existing _params.
    /// </summary>
    private static ConnectInfoData Read(ConnectInfoData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            ConnectInfoData newRef = new ConnectInfoData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          ConnectInfoData val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.ServiceType = val1;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            ConnectInfoData newRef0 = new ConnectInfoData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.guid = ProtoBuf.BclHelpers.ReadGuid(b);
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            ConnectInfoData newRef1 = new ConnectInfoData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          ConnectInfoData val2 = a;
          // An existing _params receives the new entries in place; a dictionary created here is
          // assigned only when there was none. ICollection.Add on a Dictionary throws on a
          // duplicate key, both for a key repeated in the stream and for a key already present
          // when reading into an existing object.
          System.Collections.Generic.Dictionary<string, string> val3 = val2._params;
          System.Collections.Generic.Dictionary<string, string> val4 = val3;
          if ((val3 == null)) {
            val3 = new System.Collections.Generic.Dictionary<string, string>();
          }
          // obj0 holds field 3 so that consecutive field-3 entries are consumed in this loop.
          // Entries separated by other fields come back here through the outer loop and are added
          // to the same dictionary.
          int obj0 = b.FieldNumber;
          do {
            System.Collections.Generic.Dictionary<string, string> dictionary = val3;
            // Each pair starts from default, so its key and value are null until fields 1 and 2
            // are read. A sub-message with no field 1 leaves a null key, which the dictionary
            // rejects with an exception.
            System.Collections.Generic.KeyValuePair<string, string> item = default(System.Collections.Generic.KeyValuePair<string, string>);
            System.Collections.Generic.KeyValuePair<string, string> val5 = item;
            SubItemToken closeItem = ProtoReader.StartSubItem(b);
            System.Collections.Generic.KeyValuePair<string, string> kv = Read(val5, b);
            ProtoReader.EndSubItem(closeItem, b);
            ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>>)(dictionary)).Add(kv);
          }
          while (b.TryReadFieldHeader(obj0));
          System.Collections.Generic.Dictionary<string, string> obj1 = ((val4 == val3) ? null : val3);
          if ((obj1 != null)) {
            val2._params = obj1;
          }
          continue;
        }
        if ((a == null)) {
          ConnectInfoData newRef2 = new ConnectInfoData();
          ProtoReader.NoteObject(newRef2, b);
          a = newRef2;
        }
        b.SkipField();
      }
      if ((a == null)) {
        ConnectInfoData newRef3 = new ConnectInfoData();
        ProtoReader.NoteObject(newRef3, b);
        a = newRef3;
      }
      return a;
    }
    
    /// <summary>
    /// account as string field 1 and server_id as varint field 3; field 2 is not written. There is
    /// no exact-type check or null test.
    /// </summary>
    private static void Write(Game.Data.AccountInfo a, ProtoWriter b) {
      string c = a.account;
      if ((c != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteString(c, b);
      }
      int d = a.server_id;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
    }
    
    /// <summary>
    /// Fills the value handed in without creating one; ReadAccountInfo supplies
    /// default(AccountInfo) when Deserialize gets null. Field 2 or any other number is skipped.
    /// </summary>
    private static Game.Data.AccountInfo Read(Game.Data.AccountInfo a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          string val0 = b.ReadString();
          if ((val0 != null)) {
            a.account = val0;
          }
          continue;
        }
        if ((num == 3)) {
          a.server_id = b.ReadInt32();
          continue;
        }
        b.SkipField();
      }
      return a;
    }
    
    /// <summary>
    /// Announcement fields 1 to 8 are written in order, with guid, title, content and imageUrl as
    /// strings and showIcon as a boolean.
    /// </summary>
    private static void Write(Game.Data.Announcement a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Data.Announcement))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Data.Announcement), a.GetType());
      }
      // guid here is a string, not a Guid, so it is written as a plain string field and compared
      // with null rather than with Guid.Empty.
      string c = a.guid;
      if ((c != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteString(c, b);
      }
      string d = a.title;
      if ((d != null)) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        ProtoWriter.WriteString(d, b);
      }
      string e = a.content;
      if ((e != null)) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, b);
        ProtoWriter.WriteString(e, b);
      }
      bool f = a.showIcon;
      if ((f != false)) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteBoolean(f, b);
      }
      string g = a.imageUrl;
      if ((g != null)) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, b);
        ProtoWriter.WriteString(g, b);
      }
      // The enum is written as fixed numbers: None=0, General=1, Wonderful=2. Any other underlying
      // value throws instead of being written as its raw integer. Because None is skipped, 0 is
      // never actually emitted from this field.
      Game.Data.AnnouncementType h = a.anType;
      if ((h != Game.Data.AnnouncementType.None)) {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        Game.Data.AnnouncementType val0 = h;
        if ((val0 != Game.Data.AnnouncementType.None)) {
          if ((val0 != Game.Data.AnnouncementType.General)) {
            if ((val0 != Game.Data.AnnouncementType.Wonderful)) {
              ProtoWriter.ThrowEnumException(b, val0);
            }
            else {
              ProtoWriter.WriteInt32(2, b);
            }
          }
          else {
            ProtoWriter.WriteInt32(1, b);
          }
        }
        else {
          ProtoWriter.WriteInt32(0, b);
        }
      }
      // startTime and endTime are written unconditionally, so every Announcement carries fields 7
      // and 8 even when they hold default(DateTime). BclHelpers encodes each DateTime as a nested
      // length-delimited value.
      System.DateTime i = a.startTime;
      ProtoWriter.WriteFieldHeader(7, WireType.String, b);
      ProtoBuf.BclHelpers.WriteDateTime(i, b);
      System.DateTime j = a.endTime;
      ProtoWriter.WriteFieldHeader(8, WireType.String, b);
      ProtoBuf.BclHelpers.WriteDateTime(j, b);
    }
    
    /// <summary>
    /// Lazy-creation reader; the enum field is mapped back by value and the two dates use the
    /// BclHelpers counterparts of the writer.
    /// </summary>
    private static Game.Data.Announcement Read(Game.Data.Announcement a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Data.Announcement newRef = new Game.Data.Announcement();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          Game.Data.Announcement val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.guid = val1;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Game.Data.Announcement newRef0 = new Game.Data.Announcement();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          Game.Data.Announcement val2 = a;
          string val3 = b.ReadString();
          if ((val3 != null)) {
            val2.title = val3;
          }
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            Game.Data.Announcement newRef1 = new Game.Data.Announcement();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          Game.Data.Announcement val4 = a;
          string val5 = b.ReadString();
          if ((val5 != null)) {
            val4.content = val5;
          }
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            Game.Data.Announcement newRef2 = new Game.Data.Announcement();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          a.showIcon = b.ReadBoolean();
          continue;
        }
        if ((num == 5)) {
          if ((a == null)) {
            Game.Data.Announcement newRef3 = new Game.Data.Announcement();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          Game.Data.Announcement val6 = a;
          string val7 = b.ReadString();
          if ((val7 != null)) {
            val6.imageUrl = val7;
          }
          continue;
        }
        if ((num == 6)) {
          if ((a == null)) {
            Game.Data.Announcement newRef4 = new Game.Data.Announcement();
            ProtoReader.NoteObject(newRef4, b);
            a = newRef4;
          }
          Game.Data.Announcement val8 = a;
          // The varint is mapped back by value with the same table as the writer. Because the
          // writer leaves out None, a missing field 6 keeps anType as it was rather than resetting
          // it. Example: 2 gives Wonderful, while 5 goes to ThrowEnumException.
          int val9 = b.ReadInt32();
          if ((val9 == 0)) {
            val8.anType = Game.Data.AnnouncementType.None;
          }
          else {
            if ((val9 == 1)) {
              val8.anType = Game.Data.AnnouncementType.General;
            }
            else {
              if ((val9 == 2)) {
                val8.anType = Game.Data.AnnouncementType.Wonderful;
              }
              else {
                b.ThrowEnumException(typeof(Game.Data.AnnouncementType), val9);
                val8.anType = default(Game.Data.AnnouncementType);
              }
            }
          }
          continue;
        }
        if ((num == 7)) {
          if ((a == null)) {
            Game.Data.Announcement newRef5 = new Game.Data.Announcement();
            ProtoReader.NoteObject(newRef5, b);
            a = newRef5;
          }
          // ReadDateTime expects the nested form produced by WriteDateTime above; both dates must
          // keep that encoding on both sides.
          a.startTime = ProtoBuf.BclHelpers.ReadDateTime(b);
          continue;
        }
        if ((num == 8)) {
          if ((a == null)) {
            Game.Data.Announcement newRef6 = new Game.Data.Announcement();
            ProtoReader.NoteObject(newRef6, b);
            a = newRef6;
          }
          a.endTime = ProtoBuf.BclHelpers.ReadDateTime(b);
          continue;
        }
        if ((a == null)) {
          Game.Data.Announcement newRef7 = new Game.Data.Announcement();
          ProtoReader.NoteObject(newRef7, b);
          a = newRef7;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Data.Announcement newRef8 = new Game.Data.Announcement();
        ProtoReader.NoteObject(newRef8, b);
        a = newRef8;
      }
      return a;
    }
    
    /// <summary>
    /// Top-level form of the enum: writes field 1 and then the mapped number, including 0 for None,
    /// unlike the Announcement field, which leaves None out. Values outside None, General and
    /// Wonderful go to ThrowEnumException instead of being written.
    /// </summary>
    private static void Write(Game.Data.AnnouncementType a, ProtoWriter b) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      if ((a != Game.Data.AnnouncementType.None)) {
        if ((a != Game.Data.AnnouncementType.General)) {
          if ((a != Game.Data.AnnouncementType.Wonderful)) {
            ProtoWriter.ThrowEnumException(b, a);
          }
          else {
            ProtoWriter.WriteInt32(2, b);
          }
        }
        else {
          ProtoWriter.WriteInt32(1, b);
        }
      }
      else {
        ProtoWriter.WriteInt32(0, b);
      }
    }
    
    /// <summary>
    /// Reads one varint without looking at a field header. The mapping must match the writer:
    /// 0=None, 1=General, 2=Wonderful.
    /// </summary>
    private static Game.Data.AnnouncementType Read(Game.Data.AnnouncementType a, ProtoReader b) {
      Game.Data.AnnouncementType result = default(Game.Data.AnnouncementType);
      // Example: a varint of 1 returns General; the incoming a is never consulted, so the stream
      // alone decides the result.
      int num = b.ReadInt32();
      if ((num == 0)) {
        result = Game.Data.AnnouncementType.None;
      }
      else {
        if ((num == 1)) {
          result = Game.Data.AnnouncementType.General;
        }
        else {
          if ((num == 2)) {
            result = Game.Data.AnnouncementType.Wonderful;
          }
          else {
            b.ThrowEnumException(typeof(Game.Data.AnnouncementType), num);
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// scene_id is field 1 unless Empty, each player becomes a field-2 sub-message through the
    /// nested BattlePlayerInfo writer, and res_id is field 3. Because res_id follows the list, the
    /// null check on players wraps only the loop instead of returning early.
    /// </summary>
    private static void Write(Game.Data.BattleSceneAsyncData a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Data.BattleSceneAsyncData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Data.BattleSceneAsyncData), a.GetType());
      }
      System.Guid c = a.scene_id;
      if ((c != System.Guid.Empty)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoBuf.BclHelpers.WriteGuid(c, b);
      }
      // A null players list is skipped and res_id is still written below.
      System.Collections.Generic.List<Game.Data.BattleSceneAsyncData.BattlePlayerInfo> d = a.players;
      if ((d != null)) {
        System.Collections.Generic.List<Game.Data.BattleSceneAsyncData.BattlePlayerInfo>.Enumerator enumerator = d.GetEnumerator();
        try {
          while (enumerator.MoveNext()) {
            Game.Data.BattleSceneAsyncData.BattlePlayerInfo e = enumerator.Current;
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            // Each element gets its own header and length prefix; an empty list writes no field 2,
            // and so reads back without touching players.
            SubItemToken writeSubItem = ProtoWriter.StartSubItem(null, b);
            Write(e, b);
            ProtoWriter.EndSubItem(writeSubItem, b);
          }
        }
          finally {
            enumerator.Dispose();
        }
      }
      int f = a.res_id;
      if ((f != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(f, b);
      }
    }
    
    /// <summary>
    /// Lazy-creation reader; the players field merges into the existing list, like the other list
    /// readers here.
    /// </summary>
    private static Game.Data.BattleSceneAsyncData Read(Game.Data.BattleSceneAsyncData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Data.BattleSceneAsyncData newRef = new Game.Data.BattleSceneAsyncData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.scene_id = ProtoBuf.BclHelpers.ReadGuid(b);
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Game.Data.BattleSceneAsyncData newRef0 = new Game.Data.BattleSceneAsyncData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          Game.Data.BattleSceneAsyncData val0 = a;
          // New players are appended to an existing list, and only a newly created list is
          // assigned. Example: two existing players and three field-2 entries in the stream leave
          // five players in the same list.
          System.Collections.Generic.List<Game.Data.BattleSceneAsyncData.BattlePlayerInfo> val1 = val0.players;
          System.Collections.Generic.List<Game.Data.BattleSceneAsyncData.BattlePlayerInfo> val2 = val1;
          if ((val1 == null)) {
            val1 = new System.Collections.Generic.List<Game.Data.BattleSceneAsyncData.BattlePlayerInfo>();
          }
          int obj0 = b.FieldNumber;
          do {
            System.Collections.Generic.List<Game.Data.BattleSceneAsyncData.BattlePlayerInfo> list = val1;
            // Each element is read starting from default(BattlePlayerInfo), so fields absent from
            // its sub-message stay at their defaults instead of inheriting values from a
            // neighbour.
            Game.Data.BattleSceneAsyncData.BattlePlayerInfo instance = default(Game.Data.BattleSceneAsyncData.BattlePlayerInfo);
            Game.Data.BattleSceneAsyncData.BattlePlayerInfo val3 = instance;
            SubItemToken closeItem = ProtoReader.StartSubItem(b);
            Game.Data.BattleSceneAsyncData.BattlePlayerInfo item = Read(val3, b);
            ProtoReader.EndSubItem(closeItem, b);
            list.Add(item);
          }
          while (b.TryReadFieldHeader(obj0));
          System.Collections.Generic.List<Game.Data.BattleSceneAsyncData.BattlePlayerInfo> obj1 = ((val2 == val1) ? null : val1);
          if ((obj1 != null)) {
            val0.players = obj1;
          }
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            Game.Data.BattleSceneAsyncData newRef1 = new Game.Data.BattleSceneAsyncData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.res_id = b.ReadInt32();
          continue;
        }
        if ((a == null)) {
          Game.Data.BattleSceneAsyncData newRef2 = new Game.Data.BattleSceneAsyncData();
          ProtoReader.NoteObject(newRef2, b);
          a = newRef2;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Data.BattleSceneAsyncData newRef3 = new Game.Data.BattleSceneAsyncData();
        ProtoReader.NoteObject(newRef3, b);
        a = newRef3;
      }
      return a;
    }
    
    /// <summary>
    /// plyData as a nested PlayerInfo in field 1 when non-null, and check_id as varint field 2. The
    /// value is neither null-checked nor type-checked.
    /// </summary>
    private static void Write(Game.Data.BattleSceneAsyncData.BattlePlayerInfo a, ProtoWriter b) {
      Game.Data.PlayerInfo val = a.plyData;
      if ((val != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        SubItemToken writeSubItem = ProtoWriter.StartSubItem(val, b);
        Write(val, b);
        ProtoWriter.EndSubItem(writeSubItem, b);
      }
      int c = a.check_id;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
    }
    
    /// <summary>
    /// Works on the value passed in without creating one. plyData is merged by the PlayerInfo
    /// reader, which creates a PlayerInfo when plyData is null, and check_id is overwritten. The
    /// filled value is returned, and its callers in this class use that return value.
    /// </summary>
    private static Game.Data.BattleSceneAsyncData.BattlePlayerInfo Read(Game.Data.BattleSceneAsyncData.BattlePlayerInfo a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          // Passing the current plyData lets a repeated field 1 merge into one PlayerInfo instead
          // of keeping only the last sub-message.
          Game.Data.PlayerInfo val0 = a.plyData;
          SubItemToken closeItem = ProtoReader.StartSubItem(b);
          Game.Data.PlayerInfo val1 = Read(val0, b);
          ProtoReader.EndSubItem(closeItem, b);
          if ((val1 != null)) {
            a.plyData = val1;
          }
          continue;
        }
        if ((num == 2)) {
          a.check_id = b.ReadInt32();
          continue;
        }
        b.SkipField();
      }
      return a;
    }
    
    /// <summary>
    /// Two optional strings, devices in field 1 and cusdevices in field 2, each omitted when null.
    /// </summary>
    private static void Write(Game.Data.DevicesData a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Data.DevicesData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Data.DevicesData), a.GetType());
      }
      string c = a.devices;
      if ((c != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteString(c, b);
      }
      string d = a.cusdevices;
      if ((d != null)) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        ProtoWriter.WriteString(d, b);
      }
    }
    
    /// <summary>
    /// Example: a message holding only field 2, read with null input, returns a new DevicesData
    /// whose devices is left at its initial value and whose cusdevices is set from the stream.
    /// </summary>
    private static Game.Data.DevicesData Read(Game.Data.DevicesData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Data.DevicesData newRef = new Game.Data.DevicesData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          Game.Data.DevicesData val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.devices = val1;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Game.Data.DevicesData newRef0 = new Game.Data.DevicesData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          Game.Data.DevicesData val2 = a;
          string val3 = b.ReadString();
          if ((val3 != null)) {
            val2.cusdevices = val3;
          }
          continue;
        }
        if ((a == null)) {
          Game.Data.DevicesData newRef1 = new Game.Data.DevicesData();
          ProtoReader.NoteObject(newRef1, b);
          a = newRef1;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Data.DevicesData newRef2 = new Game.Data.DevicesData();
        ProtoReader.NoteObject(newRef2, b);
        a = newRef2;
      }
      return a;
    }
    
    /// <summary>
    /// Same two-string layout as DevicesData, with type as field 1 and model as field 2; the two
    /// writers share no code, so a change to one layout does not carry over to the other.
    /// </summary>
    private static void Write(Game.Data.DevicesDetailData a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Data.DevicesDetailData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Data.DevicesDetailData), a.GetType());
      }
      string c = a.type;
      if ((c != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteString(c, b);
      }
      string d = a.model;
      if ((d != null)) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        ProtoWriter.WriteString(d, b);
      }
    }
    
    /// <summary>
    /// Fields other than 1 and 2 are skipped, yet an instance is still created, so an unrecognised
    /// message yields an empty DevicesDetailData rather than null.
    /// </summary>
    private static Game.Data.DevicesDetailData Read(Game.Data.DevicesDetailData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Data.DevicesDetailData newRef = new Game.Data.DevicesDetailData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          Game.Data.DevicesDetailData val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.type = val1;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Game.Data.DevicesDetailData newRef0 = new Game.Data.DevicesDetailData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          Game.Data.DevicesDetailData val2 = a;
          string val3 = b.ReadString();
          if ((val3 != null)) {
            val2.model = val3;
          }
          continue;
        }
        if ((a == null)) {
          Game.Data.DevicesDetailData newRef1 = new Game.Data.DevicesDetailData();
          ProtoReader.NoteObject(newRef1, b);
          a = newRef1;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Data.DevicesDetailData newRef2 = new Game.Data.DevicesDetailData();
        ProtoReader.NoteObject(newRef2, b);
        a = newRef2;
      }
      return a;
    }
    
    /// <summary>
    /// giftType as string field 1 and count as varint field 2. A count of 0 is left out, so a
    /// reader merging into an existing GiftInfo keeps its current count in that case.
    /// </summary>
    private static void Write(Game.Data.GiftInfo a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Data.GiftInfo))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Data.GiftInfo), a.GetType());
      }
      string c = a.giftType;
      if ((c != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteString(c, b);
      }
      int d = a.count;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
    }
    
    /// <summary>
    /// Lazy-creation reader for the two GiftInfo fields; unknown numbers are skipped.
    /// </summary>
    private static Game.Data.GiftInfo Read(Game.Data.GiftInfo a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Data.GiftInfo newRef = new Game.Data.GiftInfo();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          Game.Data.GiftInfo val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.giftType = val1;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Game.Data.GiftInfo newRef0 = new Game.Data.GiftInfo();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.count = b.ReadInt32();
          continue;
        }
        if ((a == null)) {
          Game.Data.GiftInfo newRef1 = new Game.Data.GiftInfo();
          ProtoReader.NoteObject(newRef1, b);
          a = newRef1;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Data.GiftInfo newRef2 = new Game.Data.GiftInfo();
        ProtoReader.NoteObject(newRef2, b);
        a = newRef2;
      }
      return a;
    }
    
    /// <summary>
    /// id as varint field 1 and name, url and version as string fields 2 to 4, each skipped at its
    /// default.
    /// </summary>
    private static void Write(Game.Data.PlatformData a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Data.PlatformData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Data.PlatformData), a.GetType());
      }
      int c = a.id;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      string d = a.name;
      if ((d != null)) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        ProtoWriter.WriteString(d, b);
      }
      string e = a.url;
      if ((e != null)) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, b);
        ProtoWriter.WriteString(e, b);
      }
      string f = a.version;
      if ((f != null)) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, b);
        ProtoWriter.WriteString(f, b);
      }
    }
    
    /// <summary>
    /// Lazy-creation reader; each string is assigned only when ReadString gives a non-null value.
    /// </summary>
    private static Game.Data.PlatformData Read(Game.Data.PlatformData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Data.PlatformData newRef = new Game.Data.PlatformData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.id = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Game.Data.PlatformData newRef0 = new Game.Data.PlatformData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          Game.Data.PlatformData val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.name = val1;
          }
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            Game.Data.PlatformData newRef1 = new Game.Data.PlatformData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          Game.Data.PlatformData val2 = a;
          string val3 = b.ReadString();
          if ((val3 != null)) {
            val2.url = val3;
          }
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            Game.Data.PlatformData newRef2 = new Game.Data.PlatformData();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          Game.Data.PlatformData val4 = a;
          string val5 = b.ReadString();
          if ((val5 != null)) {
            val4.version = val5;
          }
          continue;
        }
        if ((a == null)) {
          Game.Data.PlatformData newRef3 = new Game.Data.PlatformData();
          ProtoReader.NoteObject(newRef3, b);
          a = newRef3;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Data.PlatformData newRef4 = new Game.Data.PlatformData();
        ProtoReader.NoteObject(newRef4, b);
        a = newRef4;
      }
      return a;
    }
    
    /// <summary>
    /// baseInfo is nested as a PlayerInfo in field 1, and the remaining fields use numbers 15 to
    /// 23. ServerOpenTime is written every time, while the two dictionaries and the fairskins list
    /// write one sub-message or value per element and nothing when null or empty. The null checks
    /// wrap only their loops, so later fields are still written.
    /// </summary>
    private static void Write(Game.Data.PlayerAsyncData a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Data.PlayerAsyncData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Data.PlayerAsyncData), a.GetType());
      }
      Game.Data.PlayerInfo val0 = a.baseInfo;
      if ((val0 != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        SubItemToken writeSubItem = ProtoWriter.StartSubItem(val0, b);
        Write(val0, b);
        ProtoWriter.EndSubItem(writeSubItem, b);
      }
      // No default check here: field 15 appears in every PlayerAsyncData message, even for
      // default(DateTime).
      System.DateTime val1 = a.ServerOpenTime;
      ProtoWriter.WriteFieldHeader(15, WireType.String, b);
      ProtoBuf.BclHelpers.WriteDateTime(val1, b);
      bool val2 = a.manual;
      if ((val2 != false)) {
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, b);
        ProtoWriter.WriteBoolean(val2, b);
      }
      int val3 = a.areaid;
      if ((val3 != 0)) {
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, b);
        ProtoWriter.WriteInt32(val3, b);
      }
      // serverListData is a SortedDictionary, so its entries leave in ascending key order, each as
      // a field-18 sub-message holding the int key as field 1 and the ServerListSysData as field
      // 2.
      System.Collections.Generic.SortedDictionary<int, ServerListSysData> val4 = a.serverListData;
      if ((val4 != null)) {
        System.Collections.Generic.SortedDictionary<int, ServerListSysData>.Enumerator enumerator = val4.GetEnumerator();
        try {
          while (enumerator.MoveNext()) {
            System.Collections.Generic.KeyValuePair<int, ServerListSysData> val5 = enumerator.Current;
            ProtoWriter.WriteFieldHeader(18, WireType.String, b);
            SubItemToken writeSubItem0 = ProtoWriter.StartSubItem(null, b);
            Write(val5, b);
            ProtoWriter.EndSubItem(writeSubItem0, b);
          }
        }
          finally {
            enumerator.Dispose();
        }
      }
      // Each items entry becomes a field-19 sub-message with the int key and its unpacked int
      // list; Dictionary order is not fixed, so the entry order may vary between runs.
      System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> val6 = a.items;
      if ((val6 != null)) {
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>.Enumerator enumerator0 = val6.GetEnumerator();
        try {
          while (enumerator0.MoveNext()) {
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> val7 = enumerator0.Current;
            ProtoWriter.WriteFieldHeader(19, WireType.String, b);
            SubItemToken writeSubItem1 = ProtoWriter.StartSubItem(null, b);
            Write(val7, b);
            ProtoWriter.EndSubItem(writeSubItem1, b);
          }
        }
          finally {
            enumerator0.Dispose();
        }
      }
      bool val8 = a.ReadPrefsSwitch;
      if ((val8 != false)) {
        ProtoWriter.WriteFieldHeader(20, WireType.Variant, b);
        ProtoWriter.WriteBoolean(val8, b);
      }
      // fairskins is written unpacked, one field-21 varint per element, although the reader below
      // also accepts the packed form.
      System.Collections.Generic.List<int> val9 = a.fairskins;
      if ((val9 != null)) {
        System.Collections.Generic.List<int>.Enumerator enumerator1 = val9.GetEnumerator();
        try {
          while (enumerator1.MoveNext()) {
            int val10 = enumerator1.Current;
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, b);
            ProtoWriter.WriteInt32(val10, b);
          }
        }
          finally {
            enumerator1.Dispose();
        }
      }
      int val11 = a.CloseGiftFunction;
      if ((val11 != 0)) {
        ProtoWriter.WriteFieldHeader(22, WireType.Variant, b);
        ProtoWriter.WriteInt32(val11, b);
      }
      string val12 = a.shareUrl;
      if ((val12 != null)) {
        ProtoWriter.WriteFieldHeader(23, WireType.String, b);
        ProtoWriter.WriteString(val12, b);
      }
    }
    
    /// <summary>
    /// Lazy-creation reader; field 1 merges into the current baseInfo, and the collection fields
    /// add to existing collections.
    /// </summary>
    private static Game.Data.PlayerAsyncData Read(Game.Data.PlayerAsyncData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Data.PlayerAsyncData newRef = new Game.Data.PlayerAsyncData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          Game.Data.PlayerAsyncData val0 = a;
          Game.Data.PlayerInfo val1 = a.baseInfo;
          SubItemToken closeItem = ProtoReader.StartSubItem(b);
          Game.Data.PlayerInfo val2 = Read(val1, b);
          ProtoReader.EndSubItem(closeItem, b);
          if ((val2 != null)) {
            val0.baseInfo = val2;
          }
          continue;
        }
        if ((num == 15)) {
          if ((a == null)) {
            Game.Data.PlayerAsyncData newRef0 = new Game.Data.PlayerAsyncData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.ServerOpenTime = ProtoBuf.BclHelpers.ReadDateTime(b);
          continue;
        }
        if ((num == 16)) {
          if ((a == null)) {
            Game.Data.PlayerAsyncData newRef1 = new Game.Data.PlayerAsyncData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.manual = b.ReadBoolean();
          continue;
        }
        if ((num == 17)) {
          if ((a == null)) {
            Game.Data.PlayerAsyncData newRef2 = new Game.Data.PlayerAsyncData();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          a.areaid = b.ReadInt32();
          continue;
        }
        if ((num == 18)) {
          if ((a == null)) {
            Game.Data.PlayerAsyncData newRef3 = new Game.Data.PlayerAsyncData();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          Game.Data.PlayerAsyncData val3 = a;
          // Entries merge into an existing SortedDictionary; a key already present, or repeated in
          // the stream, makes Add throw. Example: existing {1} and stream keys 2 and 3 leave keys
          // 1, 2 and 3 in the same object.
          System.Collections.Generic.SortedDictionary<int, ServerListSysData> val4 = val3.serverListData;
          System.Collections.Generic.SortedDictionary<int, ServerListSysData> val5 = val4;
          if ((val4 == null)) {
            val4 = new System.Collections.Generic.SortedDictionary<int, ServerListSysData>();
          }
          int obj0 = b.FieldNumber;
          do {
            System.Collections.Generic.SortedDictionary<int, ServerListSysData> dictionary = val4;
            System.Collections.Generic.KeyValuePair<int, ServerListSysData> item = default(System.Collections.Generic.KeyValuePair<int, ServerListSysData>);
            System.Collections.Generic.KeyValuePair<int, ServerListSysData> val6 = item;
            SubItemToken closeItem0 = ProtoReader.StartSubItem(b);
            System.Collections.Generic.KeyValuePair<int, ServerListSysData> kv = Read(val6, b);
            ProtoReader.EndSubItem(closeItem0, b);
            ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, ServerListSysData>>)(dictionary)).Add(kv);
          }
          while (b.TryReadFieldHeader(obj0));
          System.Collections.Generic.SortedDictionary<int, ServerListSysData> obj1 = ((val5 == val4) ? null : val4);
          if ((obj1 != null)) {
            val3.serverListData = obj1;
          }
          continue;
        }
        if ((num == 19)) {
          if ((a == null)) {
            Game.Data.PlayerAsyncData newRef4 = new Game.Data.PlayerAsyncData();
            ProtoReader.NoteObject(newRef4, b);
            a = newRef4;
          }
          Game.Data.PlayerAsyncData val7 = a;
          // Same merge rule as serverListData: each field-19 pair starts from default, and a
          // duplicate int key throws on Add.
          System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> val8 = val7.items;
          System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> val9 = val8;
          if ((val8 == null)) {
            val8 = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();
          }
          int obj2 = b.FieldNumber;
          do {
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> dictionary0 = val8;
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> item0 = default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>);
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> val10 = item0;
            SubItemToken closeItem1 = ProtoReader.StartSubItem(b);
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> kv0 = Read(val10, b);
            ProtoReader.EndSubItem(closeItem1, b);
            ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>>)(dictionary0)).Add(kv0);
          }
          while (b.TryReadFieldHeader(obj2));
          System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> obj3 = ((val9 == val8) ? null : val8);
          if ((obj3 != null)) {
            val7.items = obj3;
          }
          continue;
        }
        if ((num == 20)) {
          if ((a == null)) {
            Game.Data.PlayerAsyncData newRef5 = new Game.Data.PlayerAsyncData();
            ProtoReader.NoteObject(newRef5, b);
            a = newRef5;
          }
          a.ReadPrefsSwitch = b.ReadBoolean();
          continue;
        }
        if ((num == 21)) {
          if ((a == null)) {
            Game.Data.PlayerAsyncData newRef6 = new Game.Data.PlayerAsyncData();
            ProtoReader.NoteObject(newRef6, b);
            a = newRef6;
          }
          Game.Data.PlayerAsyncData val11 = a;
          // fairskins values, packed or unpacked, are appended to the current list; a new list is
          // stored only when there was none.
          System.Collections.Generic.List<int> val12 = val11.fairskins;
          System.Collections.Generic.List<int> val13 = val12;
          if ((val12 == null)) {
            val12 = new System.Collections.Generic.List<int>();
          }
          if ((b.WireType == WireType.String)) {
            SubItemToken readPacked = ProtoReader.StartSubItem(b);
            while (ProtoReader.HasSubValue(WireType.Variant, b)) {
              val12.Add(b.ReadInt32());
            }
            ProtoReader.EndSubItem(readPacked, b);
          }
          else {
            int obj4 = b.FieldNumber;
            do {
              val12.Add(b.ReadInt32());
            }
            while (b.TryReadFieldHeader(obj4));
          }
          System.Collections.Generic.List<int> obj5 = ((val13 == val12) ? null : val12);
          if ((obj5 != null)) {
            val11.fairskins = obj5;
          }
          continue;
        }
        if ((num == 22)) {
          if ((a == null)) {
            Game.Data.PlayerAsyncData newRef7 = new Game.Data.PlayerAsyncData();
            ProtoReader.NoteObject(newRef7, b);
            a = newRef7;
          }
          a.CloseGiftFunction = b.ReadInt32();
          continue;
        }
        if ((num == 23)) {
          if ((a == null)) {
            Game.Data.PlayerAsyncData newRef8 = new Game.Data.PlayerAsyncData();
            ProtoReader.NoteObject(newRef8, b);
            a = newRef8;
          }
          Game.Data.PlayerAsyncData val14 = a;
          string val15 = b.ReadString();
          if ((val15 != null)) {
            val14.shareUrl = val15;
          }
          continue;
        }
        if ((a == null)) {
          Game.Data.PlayerAsyncData newRef9 = new Game.Data.PlayerAsyncData();
          ProtoReader.NoteObject(newRef9, b);
          a = newRef9;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Data.PlayerAsyncData newRef10 = new Game.Data.PlayerAsyncData();
        ProtoReader.NoteObject(newRef10, b);
        a = newRef10;
      }
      return a;
    }
    
    /// <summary>
    /// Fields are numbered 1, 2, 5, 6, 11 to 15, 18 and 19, and other numbers are skipped by the
    /// reader. The writer is also used as a nested message by four other writers, so a layout
    /// change here alters every enclosing message.
    /// </summary>
    private static void Write(Game.Data.PlayerInfo a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Data.PlayerInfo))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Data.PlayerInfo), a.GetType());
      }
      string c = a.account;
      if ((c != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteString(c, b);
      }
      System.Guid d = a.guid;
      if ((d != System.Guid.Empty)) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        ProtoBuf.BclHelpers.WriteGuid(d, b);
      }
      string e = a.name;
      if ((e != null)) {
        ProtoWriter.WriteFieldHeader(5, WireType.String, b);
        ProtoWriter.WriteString(e, b);
      }
      int f = a.user_id;
      if ((f != 0)) {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteInt32(f, b);
      }
      int g = a.level;
      if ((g != 0)) {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
        ProtoWriter.WriteInt32(g, b);
      }
      int h = a.exp;
      if ((h != 0)) {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
        ProtoWriter.WriteInt32(h, b);
      }
      int i = a.gold;
      if ((i != 0)) {
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
        ProtoWriter.WriteInt32(i, b);
      }
      int j = a.skin;
      if ((j != 0)) {
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
        ProtoWriter.WriteInt32(j, b);
      }
      bool k = a.boost;
      if ((k != false)) {
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, b);
        ProtoWriter.WriteBoolean(k, b);
      }
      int l = a.maxslot;
      if ((l != 0)) {
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, b);
        ProtoWriter.WriteInt32(l, b);
      }
      bool m = a.isPrefs;
      if ((m != false)) {
        ProtoWriter.WriteFieldHeader(19, WireType.Variant, b);
        ProtoWriter.WriteBoolean(m, b);
      }
    }
    
    /// <summary>
    /// The enclosing readers pass their current PlayerInfo, so nested fields merge into it; with
    /// null input a new PlayerInfo is created on the first field or after the loop.
    /// </summary>
    private static Game.Data.PlayerInfo Read(Game.Data.PlayerInfo a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          Game.Data.PlayerInfo val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.account = val1;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef0 = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.guid = ProtoBuf.BclHelpers.ReadGuid(b);
          continue;
        }
        if ((num == 5)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef1 = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          Game.Data.PlayerInfo val2 = a;
          string val3 = b.ReadString();
          if ((val3 != null)) {
            val2.name = val3;
          }
          continue;
        }
        if ((num == 6)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef2 = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          a.user_id = b.ReadInt32();
          continue;
        }
        if ((num == 11)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef3 = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          a.level = b.ReadInt32();
          continue;
        }
        if ((num == 12)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef4 = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef4, b);
            a = newRef4;
          }
          a.exp = b.ReadInt32();
          continue;
        }
        if ((num == 13)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef5 = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef5, b);
            a = newRef5;
          }
          a.gold = b.ReadInt32();
          continue;
        }
        if ((num == 14)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef6 = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef6, b);
            a = newRef6;
          }
          a.skin = b.ReadInt32();
          continue;
        }
        if ((num == 15)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef7 = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef7, b);
            a = newRef7;
          }
          a.boost = b.ReadBoolean();
          continue;
        }
        if ((num == 18)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef8 = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef8, b);
            a = newRef8;
          }
          a.maxslot = b.ReadInt32();
          continue;
        }
        if ((num == 19)) {
          if ((a == null)) {
            Game.Data.PlayerInfo newRef9 = new Game.Data.PlayerInfo();
            ProtoReader.NoteObject(newRef9, b);
            a = newRef9;
          }
          a.isPrefs = b.ReadBoolean();
          continue;
        }
        if ((a == null)) {
          Game.Data.PlayerInfo newRef10 = new Game.Data.PlayerInfo();
          ProtoReader.NoteObject(newRef10, b);
          a = newRef10;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Data.PlayerInfo newRef11 = new Game.Data.PlayerInfo();
        ProtoReader.NoteObject(newRef11, b);
        a = newRef11;
      }
      return a;
    }
    
    /// <summary>
    /// mFinish as boolean field 1 and mStarNumber as varint field 2, both skipped at their
    /// defaults.
    /// </summary>
    private static void Write(Game.Data.StageData a, ProtoWriter b) {
      if ((a.GetType() != typeof(Game.Data.StageData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Game.Data.StageData), a.GetType());
      }
      bool c = a.mFinish;
      if ((c != false)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteBoolean(c, b);
      }
      // A byte written with WriteByte is a varint, so values up to 127 take one byte on the wire
      // and 128 to 255 take two.
      byte d = a.mStarNumber;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteByte(d, b);
      }
    }
    
    /// <summary>
    /// Lazy-creation reader; mStarNumber is read with ReadByte to match the WriteByte encoding
    /// above.
    /// </summary>
    private static Game.Data.StageData Read(Game.Data.StageData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Game.Data.StageData newRef = new Game.Data.StageData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.mFinish = b.ReadBoolean();
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Game.Data.StageData newRef0 = new Game.Data.StageData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.mStarNumber = b.ReadByte();
          continue;
        }
        if ((a == null)) {
          Game.Data.StageData newRef1 = new Game.Data.StageData();
          ProtoReader.NoteObject(newRef1, b);
          a = newRef1;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Game.Data.StageData newRef2 = new Game.Data.StageData();
        ProtoReader.NoteObject(newRef2, b);
        a = newRef2;
      }
      return a;
    }
    
    /// <summary>
    /// Single field: count as varint 1, omitted at 0, so a GameServerRoom with count 0 serializes
    /// to an empty message.
    /// </summary>
    private static void Write(GameServerRoom a, ProtoWriter b) {
      if ((a.GetType() != typeof(GameServerRoom))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(GameServerRoom), a.GetType());
      }
      int c = a.count;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
    }
    
    /// <summary>
    /// Lazy-creation reader for count; any other field still creates the instance and is skipped.
    /// </summary>
    private static GameServerRoom Read(GameServerRoom a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            GameServerRoom newRef = new GameServerRoom();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.count = b.ReadInt32();
          continue;
        }
        if ((a == null)) {
          GameServerRoom newRef0 = new GameServerRoom();
          ProtoReader.NoteObject(newRef0, b);
          a = newRef0;
        }
        b.SkipField();
      }
      if ((a == null)) {
        GameServerRoom newRef1 = new GameServerRoom();
        ProtoReader.NoteObject(newRef1, b);
        a = newRef1;
      }
      return a;
    }
    
    /// <summary>
    /// allServer is an array whose elements each become a field-1 sub-message, and playerCount
    /// follows as field 2.
    /// </summary>
    private static void Write(GameServerStageData a, ProtoWriter b) {
      if ((a.GetType() != typeof(GameServerStageData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(GameServerStageData), a.GetType());
      }
      GameServerState[] val0 = a.allServer;
      if ((val0 != null)) {
        for (int i = 0; (i < val0.Length); i = (i + 1)) {
          GameServerState val1 = val0[i];
          // Null slots are skipped, so positions are not preserved: an array [x, null, y] reads
          // back as [x, y].
          if ((val1 != null)) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken writeSubItem = ProtoWriter.StartSubItem(val1, b);
            Write(val1, b);
            ProtoWriter.EndSubItem(writeSubItem, b);
          }
        }
      }
      int c = a.playerCount;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
    }
    
    /// <summary>
    /// Unlike the list readers, the array is rebuilt for every run of field 1: new elements are
    /// collected in a list, and a new array holding the old elements followed by the new ones
    /// replaces allServer.
    /// </summary>
    private static GameServerStageData Read(GameServerStageData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            GameServerStageData newRef = new GameServerStageData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          GameServerStageData val0 = a;
          GameServerState[] val1 = val0.allServer;
          GameServerState[] val2;
          // The temporary list collects only this run of consecutive field-1 entries; a later,
          // separated run triggers another rebuild that copies everything again.
          System.Collections.Generic.List<GameServerState> val = new System.Collections.Generic.List<GameServerState>();
          int obj0 = b.FieldNumber;
          do {
            System.Collections.Generic.List<GameServerState> list = val;
            SubItemToken closeItem = ProtoReader.StartSubItem(b);
            // default(GameServerState) is null here, so the GameServerState reader creates a fresh
            // instance for every element.
            GameServerState item = Read(default(GameServerState), b);
            ProtoReader.EndSubItem(closeItem, b);
            list.Add(item);
          }
          while (b.TryReadFieldHeader(obj0));
          GameServerState[] val3 = val1;
          int obj1;
          if ((val1 == null)) {
            obj1 = 0;
          }
          else {
            obj1 = val3.Length;
          }
          // num, the field-number variable of the loop, is reused to hold the old length; continue
          // then returns to ReadFieldHeader, which overwrites it before any test.
          num = obj1;
          // Example: 2 existing servers and 3 read now give an array of 5, with the old elements
          // at 0 and 1 and the new ones at 2 to 4.
          val2 = new GameServerState[(num + val.Count)];
          if ((num != 0)) {
            val1.CopyTo(val2, 0);
          }
          val.CopyTo(val2, num);
          GameServerState[] obj2 = val2;
          if ((val2 != null)) {
            val0.allServer = obj2;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            GameServerStageData newRef0 = new GameServerStageData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.playerCount = b.ReadInt32();
          continue;
        }
        if ((a == null)) {
          GameServerStageData newRef1 = new GameServerStageData();
          ProtoReader.NoteObject(newRef1, b);
          a = newRef1;
        }
        b.SkipField();
      }
      if ((a == null)) {
        GameServerStageData newRef2 = new GameServerStageData();
        ProtoReader.NoteObject(newRef2, b);
        a = newRef2;
      }
      return a;
    }
    
    /// <summary>
    /// Five int values as varints 1 to 5, each omitted at 0.
    /// </summary>
    private static void Write(GameServerState a, ProtoWriter b) {
      if ((a.GetType() != typeof(GameServerState))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(GameServerState), a.GetType());
      }
      int c = a.id;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      int d = a.OnlineAccountCount;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      int e = a.ClientNetCount;
      if ((e != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(e, b);
      }
      int f = a.curTime;
      if ((f != 0)) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteInt32(f, b);
      }
      int g = a.allPlayerCount;
      if ((g != 0)) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteInt32(g, b);
      }
    }
    
    /// <summary>
    /// Lazy-creation reader; the GameServerStageData reader always passes null, so each call here
    /// produces a new object.
    /// </summary>
    private static GameServerState Read(GameServerState a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            GameServerState newRef = new GameServerState();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.id = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            GameServerState newRef0 = new GameServerState();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.OnlineAccountCount = b.ReadInt32();
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            GameServerState newRef1 = new GameServerState();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.ClientNetCount = b.ReadInt32();
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            GameServerState newRef2 = new GameServerState();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          a.curTime = b.ReadInt32();
          continue;
        }
        if ((num == 5)) {
          if ((a == null)) {
            GameServerState newRef3 = new GameServerState();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          a.allPlayerCount = b.ReadInt32();
          continue;
        }
        if ((a == null)) {
          GameServerState newRef4 = new GameServerState();
          ProtoReader.NoteObject(newRef4, b);
          a = newRef4;
        }
        b.SkipField();
      }
      if ((a == null)) {
        GameServerState newRef5 = new GameServerState();
        ProtoReader.NoteObject(newRef5, b);
        a = newRef5;
      }
      return a;
    }
    
    /// <summary>
    /// mValue is a ulong written as an unsigned varint, so values with the high bits set take up to
    /// 10 bytes; 0 is left out.
    /// </summary>
    private static void Write(Int64Flag a, ProtoWriter b) {
      ulong c = a.mValue;
      if ((c != 0uL)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt64(c, b);
      }
    }
    
    /// <summary>
    /// Fills the value handed in without creating one; ReadInt64Flag passes default(Int64Flag) for
    /// a null object.
    /// </summary>
    private static Int64Flag Read(Int64Flag a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          a.mValue = b.ReadUInt64();
          continue;
        }
        b.SkipField();
      }
      return a;
    }
    
    /// <summary>
    /// Unsigned 32-bit counterpart of Int64Flag: mValue is written with WriteUInt32, at most 5
    /// bytes, and 0 is left out.
    /// </summary>
    private static void Write(IntFlag a, ProtoWriter b) {
      uint c = a.mValue;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(c, b);
      }
    }
    
    /// <summary>
    /// Same in-place reading as Int64Flag, with ReadUInt32 matching the writer.
    /// </summary>
    private static IntFlag Read(IntFlag a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          a.mValue = b.ReadUInt32();
          continue;
        }
        b.SkipField();
      }
      return a;
    }
    
    /// <summary>
    /// Writes nothing, so every LoginData serializes to an empty message.
    /// </summary>
    private static void Write(LoginData a, ProtoWriter b) {
    }
    
    /// <summary>
    /// Consumes and skips every field, so the value passed in, or default(LoginData) through
    /// ReadLoginData, comes back unchanged.
    /// </summary>
    private static LoginData Read(LoginData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        b.SkipField();
      }
      return a;
    }
    
    /// <summary>
    /// m1, m3, m4, m6 and m7 are dictionaries whose entries are written one sub-message each in
    /// fields 1, 3, 4, 6 and 7, and m2 is a byte array in field 2; no field 5 is written. Each null
    /// check wraps only its own loop, so later fields are still written.
    /// </summary>
    private static void Write(Other a, ProtoWriter b) {
      if ((a.GetType() != typeof(Other))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(Other), a.GetType());
      }
      System.Collections.Generic.Dictionary<string, string> val0 = a.m1;
      if ((val0 != null)) {
        System.Collections.Generic.Dictionary<string, string>.Enumerator enumerator = val0.GetEnumerator();
        try {
          while (enumerator.MoveNext()) {
            System.Collections.Generic.KeyValuePair<string, string> val1 = enumerator.Current;
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            SubItemToken writeSubItem = ProtoWriter.StartSubItem(null, b);
            Write(val1, b);
            ProtoWriter.EndSubItem(writeSubItem, b);
          }
        }
          finally {
            enumerator.Dispose();
        }
      }
      // A non-null empty array is still written as a zero-length field 2, unlike empty
      // collections, which write nothing.
      byte[] val2 = a.m2;
      if ((val2 != null)) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        ProtoWriter.WriteBytes(val2, b);
      }
      System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> val3 = a.m3;
      if ((val3 != null)) {
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>.Enumerator enumerator0 = val3.GetEnumerator();
        try {
          while (enumerator0.MoveNext()) {
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> val4 = enumerator0.Current;
            ProtoWriter.WriteFieldHeader(3, WireType.String, b);
            SubItemToken writeSubItem0 = ProtoWriter.StartSubItem(null, b);
            Write(val4, b);
            ProtoWriter.EndSubItem(writeSubItem0, b);
          }
        }
          finally {
            enumerator0.Dispose();
        }
      }
      // Every m4 entry carries a value sub-message, even when both counts are 0, because the pair
      // writer emits its value unconditionally.
      System.Collections.Generic.Dictionary<int, Game.Battles.Datas.BattleResult> val5 = a.m4;
      if ((val5 != null)) {
        System.Collections.Generic.Dictionary<int, Game.Battles.Datas.BattleResult>.Enumerator enumerator1 = val5.GetEnumerator();
        try {
          while (enumerator1.MoveNext()) {
            System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult> val6 = enumerator1.Current;
            ProtoWriter.WriteFieldHeader(4, WireType.String, b);
            SubItemToken writeSubItem1 = ProtoWriter.StartSubItem(null, b);
            Write(val6, b);
            ProtoWriter.EndSubItem(writeSubItem1, b);
          }
        }
          finally {
            enumerator1.Dispose();
        }
      }
      System.Collections.Generic.Dictionary<int, int> val7 = a.m6;
      if ((val7 != null)) {
        System.Collections.Generic.Dictionary<int, int>.Enumerator enumerator2 = val7.GetEnumerator();
        try {
          while (enumerator2.MoveNext()) {
            System.Collections.Generic.KeyValuePair<int, int> val8 = enumerator2.Current;
            ProtoWriter.WriteFieldHeader(6, WireType.String, b);
            SubItemToken writeSubItem2 = ProtoWriter.StartSubItem(null, b);
            Write(val8, b);
            ProtoWriter.EndSubItem(writeSubItem2, b);
          }
        }
          finally {
            enumerator2.Dispose();
        }
      }
      // m7 is sorted, so its entries leave in ascending key order.
      System.Collections.Generic.SortedDictionary<int, ServerListSysData> val9 = a.m7;
      if ((val9 != null)) {
        System.Collections.Generic.SortedDictionary<int, ServerListSysData>.Enumerator enumerator3 = val9.GetEnumerator();
        try {
          while (enumerator3.MoveNext()) {
            System.Collections.Generic.KeyValuePair<int, ServerListSysData> val10 = enumerator3.Current;
            ProtoWriter.WriteFieldHeader(7, WireType.String, b);
            SubItemToken writeSubItem3 = ProtoWriter.StartSubItem(null, b);
            Write(val10, b);
            ProtoWriter.EndSubItem(writeSubItem3, b);
          }
        }
          finally {
            enumerator3.Dispose();
        }
      }
    }
    
    /// <summary>
    /// Lazy-creation reader in which each dictionary field adds to an existing dictionary or to a
    /// new one; a duplicate key makes Add throw.
    /// </summary>
    private static Other Read(Other a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            Other newRef = new Other();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          Other val0 = a;
          System.Collections.Generic.Dictionary<string, string> val1 = val0.m1;
          System.Collections.Generic.Dictionary<string, string> val2 = val1;
          if ((val1 == null)) {
            val1 = new System.Collections.Generic.Dictionary<string, string>();
          }
          int obj0 = b.FieldNumber;
          do {
            System.Collections.Generic.Dictionary<string, string> dictionary = val1;
            System.Collections.Generic.KeyValuePair<string, string> item = default(System.Collections.Generic.KeyValuePair<string, string>);
            System.Collections.Generic.KeyValuePair<string, string> val3 = item;
            SubItemToken closeItem = ProtoReader.StartSubItem(b);
            System.Collections.Generic.KeyValuePair<string, string> kv = Read(val3, b);
            ProtoReader.EndSubItem(closeItem, b);
            ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>>)(dictionary)).Add(kv);
          }
          while (b.TryReadFieldHeader(obj0));
          System.Collections.Generic.Dictionary<string, string> obj1 = ((val2 == val1) ? null : val1);
          if ((obj1 != null)) {
            val0.m1 = obj1;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            Other newRef0 = new Other();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          Other val4 = a;
          // AppendBytes adds the bytes to any array already in m2, so repeated field-2 entries, or
          // reading into an existing Other, concatenate rather than replace. Example: existing {1,
          // 2} and a field carrying {3} give {1, 2, 3}.
          byte[] val5 = ProtoReader.AppendBytes(a.m2, b);
          if ((val5 != null)) {
            val4.m2 = val5;
          }
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            Other newRef1 = new Other();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          Other val6 = a;
          System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> val7 = val6.m3;
          System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> val8 = val7;
          if ((val7 == null)) {
            val7 = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();
          }
          int obj2 = b.FieldNumber;
          do {
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> dictionary0 = val7;
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> item0 = default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>);
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> val9 = item0;
            SubItemToken closeItem0 = ProtoReader.StartSubItem(b);
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> kv0 = Read(val9, b);
            ProtoReader.EndSubItem(closeItem0, b);
            ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>>)(dictionary0)).Add(kv0);
          }
          while (b.TryReadFieldHeader(obj2));
          System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> obj3 = ((val8 == val7) ? null : val7);
          if ((obj3 != null)) {
            val6.m3 = obj3;
          }
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            Other newRef2 = new Other();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          Other val10 = a;
          System.Collections.Generic.Dictionary<int, Game.Battles.Datas.BattleResult> val11 = val10.m4;
          System.Collections.Generic.Dictionary<int, Game.Battles.Datas.BattleResult> val12 = val11;
          if ((val11 == null)) {
            val11 = new System.Collections.Generic.Dictionary<int, Game.Battles.Datas.BattleResult>();
          }
          int obj4 = b.FieldNumber;
          do {
            System.Collections.Generic.Dictionary<int, Game.Battles.Datas.BattleResult> dictionary1 = val11;
            System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult> item1 = default(System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult>);
            System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult> val13 = item1;
            SubItemToken closeItem1 = ProtoReader.StartSubItem(b);
            System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult> kv1 = Read(val13, b);
            ProtoReader.EndSubItem(closeItem1, b);
            ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult>>)(dictionary1)).Add(kv1);
          }
          while (b.TryReadFieldHeader(obj4));
          System.Collections.Generic.Dictionary<int, Game.Battles.Datas.BattleResult> obj5 = ((val12 == val11) ? null : val11);
          if ((obj5 != null)) {
            val10.m4 = obj5;
          }
          continue;
        }
        if ((num == 6)) {
          if ((a == null)) {
            Other newRef3 = new Other();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          Other val14 = a;
          System.Collections.Generic.Dictionary<int, int> val15 = val14.m6;
          System.Collections.Generic.Dictionary<int, int> val16 = val15;
          if ((val15 == null)) {
            val15 = new System.Collections.Generic.Dictionary<int, int>();
          }
          int obj6 = b.FieldNumber;
          do {
            System.Collections.Generic.Dictionary<int, int> dictionary2 = val15;
            System.Collections.Generic.KeyValuePair<int, int> item2 = default(System.Collections.Generic.KeyValuePair<int, int>);
            System.Collections.Generic.KeyValuePair<int, int> val17 = item2;
            SubItemToken closeItem2 = ProtoReader.StartSubItem(b);
            System.Collections.Generic.KeyValuePair<int, int> kv2 = Read(val17, b);
            ProtoReader.EndSubItem(closeItem2, b);
            ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, int>>)(dictionary2)).Add(kv2);
          }
          while (b.TryReadFieldHeader(obj6));
          System.Collections.Generic.Dictionary<int, int> obj7 = ((val16 == val15) ? null : val15);
          if ((obj7 != null)) {
            val14.m6 = obj7;
          }
          continue;
        }
        if ((num == 7)) {
          if ((a == null)) {
            Other newRef4 = new Other();
            ProtoReader.NoteObject(newRef4, b);
            a = newRef4;
          }
          Other val18 = a;
          System.Collections.Generic.SortedDictionary<int, ServerListSysData> val19 = val18.m7;
          System.Collections.Generic.SortedDictionary<int, ServerListSysData> val20 = val19;
          if ((val19 == null)) {
            val19 = new System.Collections.Generic.SortedDictionary<int, ServerListSysData>();
          }
          int obj8 = b.FieldNumber;
          do {
            System.Collections.Generic.SortedDictionary<int, ServerListSysData> dictionary3 = val19;
            System.Collections.Generic.KeyValuePair<int, ServerListSysData> item3 = default(System.Collections.Generic.KeyValuePair<int, ServerListSysData>);
            System.Collections.Generic.KeyValuePair<int, ServerListSysData> val21 = item3;
            SubItemToken closeItem3 = ProtoReader.StartSubItem(b);
            System.Collections.Generic.KeyValuePair<int, ServerListSysData> kv3 = Read(val21, b);
            ProtoReader.EndSubItem(closeItem3, b);
            ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, ServerListSysData>>)(dictionary3)).Add(kv3);
          }
          while (b.TryReadFieldHeader(obj8));
          System.Collections.Generic.SortedDictionary<int, ServerListSysData> obj9 = ((val20 == val19) ? null : val19);
          if ((obj9 != null)) {
            val18.m7 = obj9;
          }
          continue;
        }
        if ((a == null)) {
          Other newRef5 = new Other();
          ProtoReader.NoteObject(newRef5, b);
          a = newRef5;
        }
        b.SkipField();
      }
      if ((a == null)) {
        Other newRef6 = new Other();
        ProtoReader.NoteObject(newRef6, b);
        a = newRef6;
      }
      return a;
    }
    
    /// <summary>
    /// ot is mapped to fixed numbers: Error 0, Success 1, Fail_MoneyNotEnough 2,
    /// Fail_SkinNumAreadyMax 3, Fail_DoNotHaveItem 4, with Error left out as the default. mapID and
    /// itemID follow as varints 2 and 3 and isNew as boolean field 4. Any other enum value throws,
    /// so a new member needs entries in this chain and in the reader's.
    /// </summary>
    private static void Write(PickItemResult a, ProtoWriter b) {
      Game.eDMMOp_Result val0 = a.ot;
      if ((val0 != Game.eDMMOp_Result.Error)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        Game.eDMMOp_Result val1 = val0;
        if ((val1 != Game.eDMMOp_Result.Error)) {
          if ((val1 != Game.eDMMOp_Result.Success)) {
            if ((val1 != Game.eDMMOp_Result.Fail_MoneyNotEnough)) {
              if ((val1 != Game.eDMMOp_Result.Fail_SkinNumAreadyMax)) {
                if ((val1 != Game.eDMMOp_Result.Fail_DoNotHaveItem)) {
                  ProtoWriter.ThrowEnumException(b, val1);
                }
                else {
                  ProtoWriter.WriteInt32(4, b);
                }
              }
              else {
                ProtoWriter.WriteInt32(3, b);
              }
            }
            else {
              ProtoWriter.WriteInt32(2, b);
            }
          }
          else {
            ProtoWriter.WriteInt32(1, b);
          }
        }
        else {
          ProtoWriter.WriteInt32(0, b);
        }
      }
      // mapID and itemID are written only when non-zero, so 0 ids are indistinguishable from
      // absent fields on the reading side.
      int c = a.mapID;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      int d = a.itemID;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      bool e = a.isNew;
      if ((e != false)) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteBoolean(e, b);
      }
    }
    
    /// <summary>
    /// No instance is created; the value handed in, or default(PickItemResult) from
    /// ReadPickItemResult, is filled and returned. A missing field 1 leaves ot as it was.
    /// </summary>
    private static PickItemResult Read(PickItemResult a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          // Example: a varint of 2 sets Fail_MoneyNotEnough, while 7 goes to ThrowEnumException.
          int val0 = b.ReadInt32();
          if ((val0 == 0)) {
            a.ot = Game.eDMMOp_Result.Error;
          }
          else {
            if ((val0 == 1)) {
              a.ot = Game.eDMMOp_Result.Success;
            }
            else {
              if ((val0 == 2)) {
                a.ot = Game.eDMMOp_Result.Fail_MoneyNotEnough;
              }
              else {
                if ((val0 == 3)) {
                  a.ot = Game.eDMMOp_Result.Fail_SkinNumAreadyMax;
                }
                else {
                  if ((val0 == 4)) {
                    a.ot = Game.eDMMOp_Result.Fail_DoNotHaveItem;
                  }
                  else {
                    b.ThrowEnumException(typeof(Game.eDMMOp_Result), val0);
                  }
                }
              }
            }
          }
          continue;
        }
        if ((num == 2)) {
          a.mapID = b.ReadInt32();
          continue;
        }
        if ((num == 3)) {
          a.itemID = b.ReadInt32();
          continue;
        }
        if ((num == 4)) {
          a.isNew = b.ReadBoolean();
          continue;
        }
        b.SkipField();
      }
      return a;
    }
    
    /// <summary>
    /// Fields 1 to 9: level, exp, gold, skin, boost, skins1 as unpacked field 6, maxslot, isPrefs
    /// and items as field-9 sub-messages. Several fields mirror PlayerInfo fields under different
    /// numbers, so the two messages are not interchangeable on the wire.
    /// </summary>
    private static void Write(PlayerPrefsData a, ProtoWriter b) {
      if ((a.GetType() != typeof(PlayerPrefsData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(PlayerPrefsData), a.GetType());
      }
      int c = a.level;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      int d = a.exp;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      int e = a.gold;
      if ((e != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(e, b);
      }
      int f = a.skin;
      if ((f != 0)) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteInt32(f, b);
      }
      bool g = a.boost;
      if ((g != false)) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteBoolean(g, b);
      }
      // skins1's null check wraps just the loop, because maxslot, isPrefs and items still follow.
      System.Collections.Generic.List<int> h = a.skins1;
      if ((h != null)) {
        System.Collections.Generic.List<int>.Enumerator enumerator = h.GetEnumerator();
        try {
          while (enumerator.MoveNext()) {
            int i = enumerator.Current;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(i, b);
          }
        }
          finally {
            enumerator.Dispose();
        }
      }
      int j = a.maxslot;
      if ((j != 0)) {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
        ProtoWriter.WriteInt32(j, b);
      }
      bool k = a.isPrefs;
      if ((k != false)) {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
        ProtoWriter.WriteBoolean(k, b);
      }
      System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> l = a.items;
      if ((l != null)) {
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>.Enumerator enumerator0 = l.GetEnumerator();
        try {
          while (enumerator0.MoveNext()) {
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> m = enumerator0.Current;
            ProtoWriter.WriteFieldHeader(9, WireType.String, b);
            SubItemToken writeSubItem = ProtoWriter.StartSubItem(null, b);
            Write(m, b);
            ProtoWriter.EndSubItem(writeSubItem, b);
          }
        }
          finally {
            enumerator0.Dispose();
        }
      }
    }
    
    /// <summary>
    /// Lazy-creation reader; the list and dictionary fields add to existing collections.
    /// </summary>
    private static PlayerPrefsData Read(PlayerPrefsData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            PlayerPrefsData newRef = new PlayerPrefsData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.level = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            PlayerPrefsData newRef0 = new PlayerPrefsData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.exp = b.ReadInt32();
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            PlayerPrefsData newRef1 = new PlayerPrefsData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.gold = b.ReadInt32();
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            PlayerPrefsData newRef2 = new PlayerPrefsData();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          a.skin = b.ReadInt32();
          continue;
        }
        if ((num == 5)) {
          if ((a == null)) {
            PlayerPrefsData newRef3 = new PlayerPrefsData();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          a.boost = b.ReadBoolean();
          continue;
        }
        if ((num == 6)) {
          if ((a == null)) {
            PlayerPrefsData newRef4 = new PlayerPrefsData();
            ProtoReader.NoteObject(newRef4, b);
            a = newRef4;
          }
          PlayerPrefsData val0 = a;
          // skins1 values, packed or unpacked, are appended to the existing list; a new list is
          // assigned only when skins1 was null.
          System.Collections.Generic.List<int> val1 = val0.skins1;
          System.Collections.Generic.List<int> val2 = val1;
          if ((val1 == null)) {
            val1 = new System.Collections.Generic.List<int>();
          }
          if ((b.WireType == WireType.String)) {
            SubItemToken readPacked = ProtoReader.StartSubItem(b);
            while (ProtoReader.HasSubValue(WireType.Variant, b)) {
              val1.Add(b.ReadInt32());
            }
            ProtoReader.EndSubItem(readPacked, b);
          }
          else {
            int obj0 = b.FieldNumber;
            do {
              val1.Add(b.ReadInt32());
            }
            while (b.TryReadFieldHeader(obj0));
          }
          System.Collections.Generic.List<int> obj1 = ((val2 == val1) ? null : val1);
          if ((obj1 != null)) {
            val0.skins1 = obj1;
          }
          continue;
        }
        if ((num == 7)) {
          if ((a == null)) {
            PlayerPrefsData newRef5 = new PlayerPrefsData();
            ProtoReader.NoteObject(newRef5, b);
            a = newRef5;
          }
          a.maxslot = b.ReadInt32();
          continue;
        }
        if ((num == 8)) {
          if ((a == null)) {
            PlayerPrefsData newRef6 = new PlayerPrefsData();
            ProtoReader.NoteObject(newRef6, b);
            a = newRef6;
          }
          a.isPrefs = b.ReadBoolean();
          continue;
        }
        if ((num == 9)) {
          if ((a == null)) {
            PlayerPrefsData newRef7 = new PlayerPrefsData();
            ProtoReader.NoteObject(newRef7, b);
            a = newRef7;
          }
          PlayerPrefsData val3 = a;
          // items entries merge into the current dictionary, and a key already present or repeated
          // in the stream makes Add throw.
          System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> val4 = val3.items;
          System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> val5 = val4;
          if ((val4 == null)) {
            val4 = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();
          }
          int obj2 = b.FieldNumber;
          do {
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> dictionary = val4;
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> item = default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>);
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> val6 = item;
            SubItemToken closeItem = ProtoReader.StartSubItem(b);
            System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> kv = Read(val6, b);
            ProtoReader.EndSubItem(closeItem, b);
            ((System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>>)(dictionary)).Add(kv);
          }
          while (b.TryReadFieldHeader(obj2));
          System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> obj3 = ((val5 == val4) ? null : val4);
          if ((obj3 != null)) {
            val3.items = obj3;
          }
          continue;
        }
        if ((a == null)) {
          PlayerPrefsData newRef8 = new PlayerPrefsData();
          ProtoReader.NoteObject(newRef8, b);
          a = newRef8;
        }
        b.SkipField();
      }
      if ((a == null)) {
        PlayerPrefsData newRef9 = new PlayerPrefsData();
        ProtoReader.NoteObject(newRef9, b);
        a = newRef9;
      }
      return a;
    }
    
    /// <summary>
    /// name as string field 1, ranking and score as varints 2 and 3.
    /// </summary>
    private static void Write(PlayerRankData a, ProtoWriter b) {
      if ((a.GetType() != typeof(PlayerRankData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(PlayerRankData), a.GetType());
      }
      string c = a.name;
      if ((c != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteString(c, b);
      }
      int d = a.ranking;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      int e = a.score;
      if ((e != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(e, b);
      }
    }
    
    /// <summary>
    /// Lazy-creation reader for the three PlayerRankData fields.
    /// </summary>
    private static PlayerRankData Read(PlayerRankData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            PlayerRankData newRef = new PlayerRankData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          PlayerRankData val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.name = val1;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            PlayerRankData newRef0 = new PlayerRankData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.ranking = b.ReadInt32();
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            PlayerRankData newRef1 = new PlayerRankData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.score = b.ReadInt32();
          continue;
        }
        if ((a == null)) {
          PlayerRankData newRef2 = new PlayerRankData();
          ProtoReader.NoteObject(newRef2, b);
          a = newRef2;
        }
        b.SkipField();
      }
      if ((a == null)) {
        PlayerRankData newRef3 = new PlayerRankData();
        ProtoReader.NoteObject(newRef3, b);
        a = newRef3;
      }
      return a;
    }
    
    /// <summary>
    /// Shares the name and ranking numbers with PlayerRankData but uses field 3 for wins, a Fixed32
    /// float rate in field 4 and level in field 5, so field 3 means different things in the two
    /// types.
    /// </summary>
    private static void Write(PlayerRanking a, ProtoWriter b) {
      if ((a.GetType() != typeof(PlayerRanking))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(PlayerRanking), a.GetType());
      }
      string c = a.name;
      if ((c != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteString(c, b);
      }
      int d = a.ranking;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      int e = a.wins;
      if ((e != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(e, b);
      }
      // As with talkTime, -0F compares equal to 0F and is skipped.
      float f = a.rate;
      if ((f != 0F)) {
        ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, b);
        ProtoWriter.WriteSingle(f, b);
      }
      int g = a.level;
      if ((g != 0)) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteInt32(g, b);
      }
    }
    
    /// <summary>
    /// Lazy-creation reader; rate is read with ReadSingle to match the Fixed32 encoding.
    /// </summary>
    private static PlayerRanking Read(PlayerRanking a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            PlayerRanking newRef = new PlayerRanking();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          PlayerRanking val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.name = val1;
          }
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            PlayerRanking newRef0 = new PlayerRanking();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.ranking = b.ReadInt32();
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            PlayerRanking newRef1 = new PlayerRanking();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.wins = b.ReadInt32();
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            PlayerRanking newRef2 = new PlayerRanking();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          a.rate = b.ReadSingle();
          continue;
        }
        if ((num == 5)) {
          if ((a == null)) {
            PlayerRanking newRef3 = new PlayerRanking();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          a.level = b.ReadInt32();
          continue;
        }
        if ((a == null)) {
          PlayerRanking newRef4 = new PlayerRanking();
          ProtoReader.NoteObject(newRef4, b);
          a = newRef4;
        }
        b.SkipField();
      }
      if ((a == null)) {
        PlayerRanking newRef5 = new PlayerRanking();
        ProtoReader.NoteObject(newRef5, b);
        a = newRef5;
      }
      return a;
    }
    
    /// <summary>
    /// Six int fields as varints 1 to 6, followed by name and titleName as strings 7 and 8, each
    /// left out at its default.
    /// </summary>
    private static void Write(ServerListSysData a, ProtoWriter b) {
      if ((a.GetType() != typeof(ServerListSysData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(ServerListSysData), a.GetType());
      }
      int c = a.id;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      int d = a.needLevel;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      int e = a.defaultLevel;
      if ((e != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(e, b);
      }
      int f = a.isPrison;
      if ((f != 0)) {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteInt32(f, b);
      }
      int g = a.roomId;
      if ((g != 0)) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteInt32(g, b);
      }
      int h = a.titleOrder;
      if ((h != 0)) {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteInt32(h, b);
      }
      string i = a.name;
      if ((i != null)) {
        ProtoWriter.WriteFieldHeader(7, WireType.String, b);
        ProtoWriter.WriteString(i, b);
      }
      string j = a.titleName;
      if ((j != null)) {
        ProtoWriter.WriteFieldHeader(8, WireType.String, b);
        ProtoWriter.WriteString(j, b);
      }
    }
    
    /// <summary>
    /// Reached at top level and from the KeyValuePair&lt;int, ServerListSysData&gt; reader, which
    /// passes the pair's current value to merge into.
    /// </summary>
    private static ServerListSysData Read(ServerListSysData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            ServerListSysData newRef = new ServerListSysData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.id = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            ServerListSysData newRef0 = new ServerListSysData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.needLevel = b.ReadInt32();
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            ServerListSysData newRef1 = new ServerListSysData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.defaultLevel = b.ReadInt32();
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            ServerListSysData newRef2 = new ServerListSysData();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          a.isPrison = b.ReadInt32();
          continue;
        }
        if ((num == 5)) {
          if ((a == null)) {
            ServerListSysData newRef3 = new ServerListSysData();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          a.roomId = b.ReadInt32();
          continue;
        }
        if ((num == 6)) {
          if ((a == null)) {
            ServerListSysData newRef4 = new ServerListSysData();
            ProtoReader.NoteObject(newRef4, b);
            a = newRef4;
          }
          a.titleOrder = b.ReadInt32();
          continue;
        }
        if ((num == 7)) {
          if ((a == null)) {
            ServerListSysData newRef5 = new ServerListSysData();
            ProtoReader.NoteObject(newRef5, b);
            a = newRef5;
          }
          ServerListSysData val0 = a;
          string val1 = b.ReadString();
          if ((val1 != null)) {
            val0.name = val1;
          }
          continue;
        }
        if ((num == 8)) {
          if ((a == null)) {
            ServerListSysData newRef6 = new ServerListSysData();
            ProtoReader.NoteObject(newRef6, b);
            a = newRef6;
          }
          ServerListSysData val2 = a;
          string val3 = b.ReadString();
          if ((val3 != null)) {
            val2.titleName = val3;
          }
          continue;
        }
        if ((a == null)) {
          ServerListSysData newRef7 = new ServerListSysData();
          ProtoReader.NoteObject(newRef7, b);
          a = newRef7;
        }
        b.SkipField();
      }
      if ((a == null)) {
        ServerListSysData newRef8 = new ServerListSysData();
        ProtoReader.NoteObject(newRef8, b);
        a = newRef8;
      }
      return a;
    }
    
    /// <summary>
    /// data as length-delimited field 1; a null array is left out, but an empty one writes a
    /// zero-length field.
    /// </summary>
    private static void Write(SysBuffer a, ProtoWriter b) {
      byte[] val0 = a.data;
      if ((val0 != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteBytes(val0, b);
      }
    }
    
    /// <summary>
    /// Fills the value handed in without creating one, through ReadSysBuffer for boxed input.
    /// </summary>
    private static SysBuffer Read(SysBuffer a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          // AppendBytes concatenates onto any data already present, so a value passed in with
          // existing bytes gets the new ones after them.
          byte[] val0 = ProtoReader.AppendBytes(a.data, b);
          if ((val0 != null)) {
            a.data = val0;
          }
          continue;
        }
        b.SkipField();
      }
      return a;
    }
    
    /// <summary>
    /// id, code and game_type as varints 1 to 3, owner_id as Guid field 4 unless Empty, then each
    /// player as a field-5 sub-message.
    /// </summary>
    private static void Write(TeamData a, ProtoWriter b) {
      if ((a.GetType() != typeof(TeamData))) {
        TypeModel.ThrowUnexpectedSubtype(typeof(TeamData), a.GetType());
      }
      int c = a.id;
      if ((c != 0)) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(c, b);
      }
      int d = a.code;
      if ((d != 0)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(d, b);
      }
      int e = a.game_type;
      if ((e != 0)) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(e, b);
      }
      System.Guid f = a.owner_id;
      if ((f != System.Guid.Empty)) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, b);
        ProtoBuf.BclHelpers.WriteGuid(f, b);
      }
      // players is the last field, so a null list can return early; a field added after it would
      // have to move below this check.
      System.Collections.Generic.List<TeamPlayerSysData> g = a.players;
      if ((g == null)) {
        return;
      }
      System.Collections.Generic.List<TeamPlayerSysData>.Enumerator enumerator = g.GetEnumerator();
      try {
        while (enumerator.MoveNext()) {
          TeamPlayerSysData h = enumerator.Current;
          ProtoWriter.WriteFieldHeader(5, WireType.String, b);
          SubItemToken writeSubItem = ProtoWriter.StartSubItem(null, b);
          Write(h, b);
          ProtoWriter.EndSubItem(writeSubItem, b);
        }
      }
        finally {
          enumerator.Dispose();
      }
    }
    
    /// <summary>
    /// Lazy-creation reader; players adds to the current list.
    /// </summary>
    private static TeamData Read(TeamData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          if ((a == null)) {
            TeamData newRef = new TeamData();
            ProtoReader.NoteObject(newRef, b);
            a = newRef;
          }
          a.id = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          if ((a == null)) {
            TeamData newRef0 = new TeamData();
            ProtoReader.NoteObject(newRef0, b);
            a = newRef0;
          }
          a.code = b.ReadInt32();
          continue;
        }
        if ((num == 3)) {
          if ((a == null)) {
            TeamData newRef1 = new TeamData();
            ProtoReader.NoteObject(newRef1, b);
            a = newRef1;
          }
          a.game_type = b.ReadInt32();
          continue;
        }
        if ((num == 4)) {
          if ((a == null)) {
            TeamData newRef2 = new TeamData();
            ProtoReader.NoteObject(newRef2, b);
            a = newRef2;
          }
          a.owner_id = ProtoBuf.BclHelpers.ReadGuid(b);
          continue;
        }
        if ((num == 5)) {
          if ((a == null)) {
            TeamData newRef3 = new TeamData();
            ProtoReader.NoteObject(newRef3, b);
            a = newRef3;
          }
          TeamData val0 = a;
          // Each TeamPlayerSysData starts from default, so every element is built only from its
          // own sub-message before it is appended to the existing or new list.
          System.Collections.Generic.List<TeamPlayerSysData> val1 = val0.players;
          System.Collections.Generic.List<TeamPlayerSysData> val2 = val1;
          if ((val1 == null)) {
            val1 = new System.Collections.Generic.List<TeamPlayerSysData>();
          }
          int obj0 = b.FieldNumber;
          do {
            System.Collections.Generic.List<TeamPlayerSysData> list = val1;
            TeamPlayerSysData instance = default(TeamPlayerSysData);
            TeamPlayerSysData val3 = instance;
            SubItemToken closeItem = ProtoReader.StartSubItem(b);
            TeamPlayerSysData item = Read(val3, b);
            ProtoReader.EndSubItem(closeItem, b);
            list.Add(item);
          }
          while (b.TryReadFieldHeader(obj0));
          System.Collections.Generic.List<TeamPlayerSysData> obj1 = ((val2 == val1) ? null : val1);
          if ((obj1 != null)) {
            val0.players = obj1;
          }
          continue;
        }
        if ((a == null)) {
          TeamData newRef4 = new TeamData();
          ProtoReader.NoteObject(newRef4, b);
          a = newRef4;
        }
        b.SkipField();
      }
      if ((a == null)) {
        TeamData newRef5 = new TeamData();
        ProtoReader.NoteObject(newRef5, b);
        a = newRef5;
      }
      return a;
    }
    
    /// <summary>
    /// player_info as nested PlayerInfo field 1 and is_ready as boolean field 2, written only when
    /// true.
    /// </summary>
    private static void Write(TeamPlayerSysData a, ProtoWriter b) {
      Game.Data.PlayerInfo val0 = a.player_info;
      if ((val0 != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        SubItemToken writeSubItem = ProtoWriter.StartSubItem(val0, b);
        Write(val0, b);
        ProtoWriter.EndSubItem(writeSubItem, b);
      }
      bool val1 = a.is_ready;
      if ((val1 != false)) {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteBoolean(val1, b);
      }
    }
    
    /// <summary>
    /// Same in-place pattern as the nested BattlePlayerInfo reader: player_info is merged by the
    /// PlayerInfo reader and the filled value is returned.
    /// </summary>
    private static TeamPlayerSysData Read(TeamPlayerSysData a, ProtoReader b) {
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          Game.Data.PlayerInfo val0 = a.player_info;
          SubItemToken closeItem = ProtoReader.StartSubItem(b);
          Game.Data.PlayerInfo val1 = Read(val0, b);
          ProtoReader.EndSubItem(closeItem, b);
          if ((val1 != null)) {
            a.player_info = val1;
          }
          continue;
        }
        if ((num == 2)) {
          a.is_ready = b.ReadBoolean();
          continue;
        }
        b.SkipField();
      }
      return a;
    }
    
    /// <summary>
    /// Key as field 1 and Value as field 2, each left out when null. Dictionary keys cannot be
    /// null, so a pair taken from a dictionary always writes field 1.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<string, string> a, ProtoWriter b) {
      string c = a.Key;
      if ((c != null)) {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoWriter.WriteString(c, b);
      }
      string d = a.Value;
      if ((d == null)) {
        return;
      }
      ProtoWriter.WriteFieldHeader(2, WireType.String, b);
      ProtoWriter.WriteString(d, b);
    }
    
    /// <summary>
    /// Key and value are collected in locals, seeded from the incoming pair, because the pair's
    /// properties are read-only.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<string, string> Read(System.Collections.Generic.KeyValuePair<string, string> a, ProtoReader b) {
      string val0 = a.Key;
      string val1 = a.Value;
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          string val2 = b.ReadString();
          if ((val2 != null)) {
            val0 = val2;
          }
          continue;
        }
        if ((num == 2)) {
          string val3 = b.ReadString();
          if ((val3 != null)) {
            val1 = val3;
          }
          continue;
        }
        b.SkipField();
      }
      // Missing fields keep the incoming pair's key or value, which is null for the default pair
      // passed by the dictionary readers.
      a = new System.Collections.Generic.KeyValuePair<string, string>(val0, val1);
      return a;
    }
    
    /// <summary>
    /// The int key is always written, 0 included, since 0 is a valid dictionary key. The value is a
    /// nested ServerListSysData in field 2 and is left out when null.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, ServerListSysData> a, ProtoWriter b) {
      int c = a.Key;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      ProtoWriter.WriteInt32(c, b);
      ServerListSysData val0 = a.Value;
      if ((val0 == null)) {
        return;
      }
      ProtoWriter.WriteFieldHeader(2, WireType.String, b);
      SubItemToken writeSubItem = ProtoWriter.StartSubItem(val0, b);
      Write(val0, b);
      ProtoWriter.EndSubItem(writeSubItem, b);
    }
    
    /// <summary>
    /// A pair without field 2 ends up with a null value, which the dictionary readers then store as
    /// it is.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, ServerListSysData> Read(System.Collections.Generic.KeyValuePair<int, ServerListSysData> a, ProtoReader b) {
      int val0 = a.Key;
      ServerListSysData val1 = a.Value;
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          val0 = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          ServerListSysData val2 = val1;
          SubItemToken closeItem = ProtoReader.StartSubItem(b);
          ServerListSysData val3 = Read(val2, b);
          ProtoReader.EndSubItem(closeItem, b);
          if ((val3 != null)) {
            val1 = val3;
          }
          continue;
        }
        b.SkipField();
      }
      a = new System.Collections.Generic.KeyValuePair<int, ServerListSysData>(val0, val1);
      return a;
    }
    
    /// <summary>
    /// The key is always written, and list values follow unpacked as repeated field 2. Example: key
    /// 4 with [7, 8] writes field 1 = 4, field 2 = 7, field 2 = 8. An empty list writes only the
    /// key and reads back as a null list, not an empty one.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> a, ProtoWriter b) {
      int c = a.Key;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      ProtoWriter.WriteInt32(c, b);
      System.Collections.Generic.List<int> d = a.Value;
      if ((d == null)) {
        return;
      }
      System.Collections.Generic.List<int>.Enumerator enumerator = d.GetEnumerator();
      try {
        while (enumerator.MoveNext()) {
          int e = enumerator.Current;
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
          ProtoWriter.WriteInt32(e, b);
        }
      }
        finally {
          enumerator.Dispose();
      }
    }
    
    /// <summary>
    /// Key and list are held in locals and combined into a new pair after the loop.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> Read(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>> a, ProtoReader b) {
      int val0 = a.Key;
      System.Collections.Generic.List<int> val1 = a.Value;
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          val0 = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          // Both packed and unpacked forms are accepted, as in the other int-list readers; the
          // list starts from the incoming pair's value or a new one.
          System.Collections.Generic.List<int> val2 = val1;
          if ((val1 == null)) {
            val1 = new System.Collections.Generic.List<int>();
          }
          if ((b.WireType == WireType.String)) {
            SubItemToken readPacked = ProtoReader.StartSubItem(b);
            while (ProtoReader.HasSubValue(WireType.Variant, b)) {
              val1.Add(b.ReadInt32());
            }
            ProtoReader.EndSubItem(readPacked, b);
          }
          else {
            int obj0 = b.FieldNumber;
            do {
              val1.Add(b.ReadInt32());
            }
            while (b.TryReadFieldHeader(obj0));
          }
          System.Collections.Generic.List<int> obj1 = ((val2 == val1) ? null : val1);
          if ((obj1 != null)) {
            val1 = obj1;
          }
          continue;
        }
        b.SkipField();
      }
      a = new System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>(val0, val1);
      return a;
    }
    
    /// <summary>
    /// Key and value are both written unconditionally, so a value with 0 wins and 0 fails still
    /// produces an empty field-2 sub-message.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult> a, ProtoWriter b) {
      int c = a.Key;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      ProtoWriter.WriteInt32(c, b);
      Game.Battles.Datas.BattleResult d = a.Value;
      ProtoWriter.WriteFieldHeader(2, WireType.String, b);
      SubItemToken writeSubItem = ProtoWriter.StartSubItem(null, b);
      Write(d, b);
      ProtoWriter.EndSubItem(writeSubItem, b);
    }
    
    /// <summary>
    /// The BattleResult reader returns the value it fills, so its result is taken without a null
    /// test.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult> Read(System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult> a, ProtoReader b) {
      int val0 = a.Key;
      Game.Battles.Datas.BattleResult val1 = a.Value;
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          val0 = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          Game.Battles.Datas.BattleResult val2 = val1;
          SubItemToken closeItem = ProtoReader.StartSubItem(b);
          Game.Battles.Datas.BattleResult val3 = Read(val2, b);
          ProtoReader.EndSubItem(closeItem, b);
          val1 = val3;
          continue;
        }
        b.SkipField();
      }
      a = new System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult>(val0, val1);
      return a;
    }
    
    /// <summary>
    /// Both numbers are always written, so 0 still appears on the wire. Example: {5: 0} writes
    /// field 1 = 5 and field 2 = 0.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, int> a, ProtoWriter b) {
      int c = a.Key;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      ProtoWriter.WriteInt32(c, b);
      int d = a.Value;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
      ProtoWriter.WriteInt32(d, b);
    }
    
    /// <summary>
    /// Fields missing from the sub-message keep the incoming pair's values, 0 and 0 for the default
    /// pair.
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, int> Read(System.Collections.Generic.KeyValuePair<int, int> a, ProtoReader b) {
      int val0 = a.Key;
      int val1 = a.Value;
      int num;
      while (((num = b.ReadFieldHeader()) > 0)) {
        if ((num == 1)) {
          val0 = b.ReadInt32();
          continue;
        }
        if ((num == 2)) {
          val1 = b.ReadInt32();
          continue;
        }
        b.SkipField();
      }
      a = new System.Collections.Generic.KeyValuePair<int, int>(val0, val1);
      return a;
    }
    
    /// <summary>
    /// Top-level form: field 1 followed by the mapped number, with Error written as 0, unlike the
    /// PickItemResult field, where Error is omitted.
    /// </summary>
    private static void Write(Game.eDMMOp_Result a, ProtoWriter b) {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
      if ((a != Game.eDMMOp_Result.Error)) {
        if ((a != Game.eDMMOp_Result.Success)) {
          if ((a != Game.eDMMOp_Result.Fail_MoneyNotEnough)) {
            if ((a != Game.eDMMOp_Result.Fail_SkinNumAreadyMax)) {
              if ((a != Game.eDMMOp_Result.Fail_DoNotHaveItem)) {
                ProtoWriter.ThrowEnumException(b, a);
              }
              else {
                ProtoWriter.WriteInt32(4, b);
              }
            }
            else {
              ProtoWriter.WriteInt32(3, b);
            }
          }
          else {
            ProtoWriter.WriteInt32(2, b);
          }
        }
        else {
          ProtoWriter.WriteInt32(1, b);
        }
      }
      else {
        ProtoWriter.WriteInt32(0, b);
      }
    }
    
    /// <summary>
    /// Reads a bare varint with the same 0 to 4 mapping as the writer; other numbers go to
    /// ThrowEnumException.
    /// </summary>
    private static Game.eDMMOp_Result Read(Game.eDMMOp_Result a, ProtoReader b) {
      Game.eDMMOp_Result result = default(Game.eDMMOp_Result);
      int num = b.ReadInt32();
      if ((num == 0)) {
        result = Game.eDMMOp_Result.Error;
      }
      else {
        if ((num == 1)) {
          result = Game.eDMMOp_Result.Success;
        }
        else {
          if ((num == 2)) {
            result = Game.eDMMOp_Result.Fail_MoneyNotEnough;
          }
          else {
            if ((num == 3)) {
              result = Game.eDMMOp_Result.Fail_SkinNumAreadyMax;
            }
            else {
              if ((num == 4)) {
                result = Game.eDMMOp_Result.Fail_DoNotHaveItem;
              }
              else {
                b.ThrowEnumException(typeof(Game.eDMMOp_Result), num);
              }
            }
          }
        }
      }
      return result;
    }
    
    /// <summary>
    /// Exact-type lookup, so a subclass of a listed class or an unlisted KeyValuePair gets -1,
    /// which tells the model the type is unknown. TalkData and SeerData return 6 and
    /// PlayerBattleAsyncData returns 7.
    /// </summary>
    protected override int GetKeyImpl(System.Type a) {
      int b;
      if (knownTypes.TryGetValue(a, out b)) {
        return b;
      }
      return -1;
    }
    
    /// <summary>
    /// Dispatches on the key from GetKeyImpl and casts the object to the matching type; a key that
    /// does not match the object's type makes the cast throw InvalidCastException. Unknown keys
    /// fall to default and write nothing.
    /// </summary>
    protected override void Serialize(int a, object b, ProtoWriter c) {
      switch (a) {
        default:
          return;
        case 0:
          Write(((Game.Battles.Datas.TalkData)(b)), c);
          return;
        case 1:
          Write(((Game.Battles.Datas.SeerData)(b)), c);
          return;
        case 2:
          Write(((Game.Battles.Datas.PlayerBattleAsyncData)(b)), c);
          return;
        case 3:
          Write(((AddGiftData)(b)), c);
          return;
        case 4:
          Write(((BattlePlayerInfo)(b)), c);
          return;
        case 5:
          Write(((Game.Battles.Datas.BattleResult)(b)), c);
          return;
        // Key 6 also receives TalkData and SeerData objects, and the base writer picks their
        // sub-message field from the runtime type.
        case 6:
          Write(((Game.Battles.Datas.BattleStateData)(b)), c);
          return;
        // Likewise key 7 receives PlayerBattleAsyncData objects, which the base writer wraps in
        // field 100 before writing id.
        case 7:
          Write(((Game.Battles.Datas.ObjectBattleAsyncData)(b)), c);
          return;
        case 8:
          Write(((ClientUseServerInfo)(b)), c);
          return;
        case 9:
          Write(((ConnectInfoData)(b)), c);
          return;
        case 10:
          Write(((Game.Data.AccountInfo)(b)), c);
          return;
        case 11:
          Write(((Game.Data.Announcement)(b)), c);
          return;
        case 12:
          Write(((Game.Data.AnnouncementType)(b)), c);
          return;
        case 13:
          Write(((Game.Data.BattleSceneAsyncData)(b)), c);
          return;
        case 14:
          Write(((Game.Data.BattleSceneAsyncData.BattlePlayerInfo)(b)), c);
          return;
        case 15:
          Write(((Game.Data.DevicesData)(b)), c);
          return;
        case 16:
          Write(((Game.Data.DevicesDetailData)(b)), c);
          return;
        case 17:
          Write(((Game.Data.GiftInfo)(b)), c);
          return;
        case 18:
          Write(((Game.Data.PlatformData)(b)), c);
          return;
        case 19:
          Write(((Game.Data.PlayerAsyncData)(b)), c);
          return;
        case 20:
          Write(((Game.Data.PlayerInfo)(b)), c);
          return;
        case 21:
          Write(((Game.Data.StageData)(b)), c);
          return;
        case 22:
          Write(((GameServerRoom)(b)), c);
          return;
        case 23:
          Write(((GameServerStageData)(b)), c);
          return;
        case 24:
          Write(((GameServerState)(b)), c);
          return;
        case 25:
          Write(((Int64Flag)(b)), c);
          return;
        case 26:
          Write(((IntFlag)(b)), c);
          return;
        case 27:
          Write(((LoginData)(b)), c);
          return;
        case 28:
          Write(((Other)(b)), c);
          return;
        case 29:
          Write(((PickItemResult)(b)), c);
          return;
        case 30:
          Write(((PlayerPrefsData)(b)), c);
          return;
        case 31:
          Write(((PlayerRankData)(b)), c);
          return;
        case 32:
          Write(((PlayerRanking)(b)), c);
          return;
        case 33:
          Write(((ServerListSysData)(b)), c);
          return;
        case 34:
          Write(((SysBuffer)(b)), c);
          return;
        case 35:
          Write(((TeamData)(b)), c);
          return;
        case 36:
          Write(((TeamPlayerSysData)(b)), c);
          return;
        case 37:
          Write(((System.Collections.Generic.KeyValuePair<string, string>)(b)), c);
          return;
        case 38:
          Write(((System.Collections.Generic.KeyValuePair<int, ServerListSysData>)(b)), c);
          return;
        case 39:
          Write(((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>)(b)), c);
          return;
        case 40:
          Write(((System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult>)(b)), c);
          return;
        case 41:
          Write(((System.Collections.Generic.KeyValuePair<int, int>)(b)), c);
          return;
        case 42:
          Write(((Game.eDMMOp_Result)(b)), c);
          return;
      }
    }
    
    /// <summary>
    /// b is the existing object to merge into, or null. Class types are cast directly, and their
    /// readers create an instance when given null. Types read in place go through the wrapper
    /// methods below, which turn null into the default value. Unknown keys return null.
    /// </summary>
    protected override object Deserialize(int a, object b, ProtoReader c) {
      switch (a) {
        default:
          return null;
        case 0:
          return Read(((Game.Battles.Datas.TalkData)(b)), c);
        case 1:
          return Read(((Game.Battles.Datas.SeerData)(b)), c);
        case 2:
          return Read(((Game.Battles.Datas.PlayerBattleAsyncData)(b)), c);
        case 3:
          return Read(((AddGiftData)(b)), c);
        case 4:
          return Read(((BattlePlayerInfo)(b)), c);
        // Cases that call a wrapper pass b unconverted; the wrapper decides between casting it and
        // starting from the default value.
        case 5:
          return ReadBattleResult(b, c);
        // For key 6 the returned object may be a TalkData or SeerData rather than the object
        // passed in, so the caller has to take the return value.
        case 6:
          return Read(((Game.Battles.Datas.BattleStateData)(b)), c);
        case 7:
          return Read(((Game.Battles.Datas.ObjectBattleAsyncData)(b)), c);
        case 8:
          return ReadClientUseServerInfo(b, c);
        case 9:
          return Read(((ConnectInfoData)(b)), c);
        case 10:
          return ReadAccountInfo(b, c);
        case 11:
          return Read(((Game.Data.Announcement)(b)), c);
        case 12:
          return ReadAnnouncementType(b, c);
        case 13:
          return Read(((Game.Data.BattleSceneAsyncData)(b)), c);
        case 14:
          return ReadSceneBattlePlayerInfo(b, c);
        case 15:
          return Read(((Game.Data.DevicesData)(b)), c);
        case 16:
          return Read(((Game.Data.DevicesDetailData)(b)), c);
        case 17:
          return Read(((Game.Data.GiftInfo)(b)), c);
        case 18:
          return Read(((Game.Data.PlatformData)(b)), c);
        case 19:
          return Read(((Game.Data.PlayerAsyncData)(b)), c);
        case 20:
          return Read(((Game.Data.PlayerInfo)(b)), c);
        case 21:
          return Read(((Game.Data.StageData)(b)), c);
        case 22:
          return Read(((GameServerRoom)(b)), c);
        case 23:
          return Read(((GameServerStageData)(b)), c);
        case 24:
          return Read(((GameServerState)(b)), c);
        case 25:
          return ReadInt64Flag(b, c);
        case 26:
          return ReadIntFlag(b, c);
        case 27:
          return ReadLoginData(b, c);
        case 28:
          return Read(((Other)(b)), c);
        case 29:
          return ReadPickItemResult(b, c);
        case 30:
          return Read(((PlayerPrefsData)(b)), c);
        case 31:
          return Read(((PlayerRankData)(b)), c);
        case 32:
          return Read(((PlayerRanking)(b)), c);
        case 33:
          return Read(((ServerListSysData)(b)), c);
        case 34:
          return ReadSysBuffer(b, c);
        case 35:
          return Read(((TeamData)(b)), c);
        case 36:
          return ReadTeamPlayerSysData(b, c);
        case 37:
          return ReadStringPair(b, c);
        case 38:
          return ReadServerListPair(b, c);
        case 39:
          return ReadIntListPair(b, c);
        case 40:
          return ReadBattleResultPair(b, c);
        case 41:
          return ReadIntPair(b, c);
        case 42:
          return ReadDMMOpResult(b, c);
      }
    }
    
    /// <summary>
    /// Casting a null object to a value type throws, so null is replaced by the default value
    /// before reading, and a non-null object is cast and filled. The result is returned as a new
    /// boxed object, so the caller has to use the return value rather than expect a to change.
    /// </summary>
    internal static object ReadBattleResult(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((Game.Battles.Datas.BattleResult)(a)), b);
      }
      return Read(default(Game.Battles.Datas.BattleResult), b);
    }
    
    /// <summary>
    /// Same null handling as ReadBattleResult: null input starts from default(ClientUseServerInfo),
    /// and the filled value is returned as a new object.
    /// </summary>
    internal static object ReadClientUseServerInfo(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((ClientUseServerInfo)(a)), b);
      }
      return Read(default(ClientUseServerInfo), b);
    }
    
    /// <summary>
    /// Same null handling for AccountInfo; fields missing from the stream keep the incoming
    /// object's values.
    /// </summary>
    internal static object ReadAccountInfo(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((Game.Data.AccountInfo)(a)), b);
      }
      return Read(default(Game.Data.AccountInfo), b);
    }
    
    /// <summary>
    /// The incoming value is passed on, but the enum reader ignores it and reads a fresh varint, so
    /// only the stream decides the result.
    /// </summary>
    internal static object ReadAnnouncementType(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((Game.Data.AnnouncementType)(a)), b);
      }
      return Read(default(Game.Data.AnnouncementType), b);
    }
    
    /// <summary>
    /// Null input starts the nested BattlePlayerInfo from its default value; otherwise the existing
    /// value's plyData and check_id are merged into.
    /// </summary>
    internal static object ReadSceneBattlePlayerInfo(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((Game.Data.BattleSceneAsyncData.BattlePlayerInfo)(a)), b);
      }
      return Read(default(Game.Data.BattleSceneAsyncData.BattlePlayerInfo), b);
    }
    
    /// <summary>
    /// Same null handling for Int64Flag; a missing field 1 keeps the incoming mValue.
    /// </summary>
    internal static object ReadInt64Flag(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((Int64Flag)(a)), b);
      }
      return Read(default(Int64Flag), b);
    }
    
    /// <summary>
    /// Same null handling for IntFlag; a missing field 1 keeps the incoming mValue.
    /// </summary>
    internal static object ReadIntFlag(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((IntFlag)(a)), b);
      }
      return Read(default(IntFlag), b);
    }
    
    /// <summary>
    /// Returns the incoming value unchanged, or the default value for null, since the LoginData
    /// reader skips every field.
    /// </summary>
    internal static object ReadLoginData(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((LoginData)(a)), b);
      }
      return Read(default(LoginData), b);
    }
    
    /// <summary>
    /// Same null handling for PickItemResult; fields missing from the stream keep the incoming
    /// object's values.
    /// </summary>
    internal static object ReadPickItemResult(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((PickItemResult)(a)), b);
      }
      return Read(default(PickItemResult), b);
    }
    
    /// <summary>
    /// An existing value keeps its data, and the bytes from field 1 are appended after it.
    /// </summary>
    internal static object ReadSysBuffer(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((SysBuffer)(a)), b);
      }
      return Read(default(SysBuffer), b);
    }
    
    /// <summary>
    /// Null input starts from default(TeamPlayerSysData); otherwise the existing player_info is
    /// merged into.
    /// </summary>
    internal static object ReadTeamPlayerSysData(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((TeamPlayerSysData)(a)), b);
      }
      return Read(default(TeamPlayerSysData), b);
    }
    
    /// <summary>
    /// The incoming pair supplies the fallback key and value for fields missing from the stream.
    /// </summary>
    internal static object ReadStringPair(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((System.Collections.Generic.KeyValuePair<string, string>)(a)), b);
      }
      return Read(default(System.Collections.Generic.KeyValuePair<string, string>), b);
    }
    
    /// <summary>
    /// An existing pair's ServerListSysData is passed to the nested reader and merged into rather
    /// than replaced.
    /// </summary>
    internal static object ReadServerListPair(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((System.Collections.Generic.KeyValuePair<int, ServerListSysData>)(a)), b);
      }
      return Read(default(System.Collections.Generic.KeyValuePair<int, ServerListSysData>), b);
    }
    
    /// <summary>
    /// An existing pair's list receives the new values; null input starts with no list, and one is
    /// created only if field 2 appears.
    /// </summary>
    internal static object ReadIntListPair(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>)(a)), b);
      }
      return Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<int>>), b);
    }
    
    /// <summary>
    /// Null input starts from a pair with key 0 and a default BattleResult, which field 2 then
    /// fills.
    /// </summary>
    internal static object ReadBattleResultPair(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult>)(a)), b);
      }
      return Read(default(System.Collections.Generic.KeyValuePair<int, Game.Battles.Datas.BattleResult>), b);
    }
    
    /// <summary>
    /// Missing fields keep the incoming numbers, which are 0 and 0 when the object is null.
    /// </summary>
    internal static object ReadIntPair(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((System.Collections.Generic.KeyValuePair<int, int>)(a)), b);
      }
      return Read(default(System.Collections.Generic.KeyValuePair<int, int>), b);
    }
    
    /// <summary>
    /// Like ReadAnnouncementType, the incoming value is ignored by the enum reader, and the varint
    /// in the stream alone sets the result.
    /// </summary>
    internal static object ReadDMMOpResult(object a, ProtoReader b) {
      if ((a != null)) {
        return Read(((Game.eDMMOp_Result)(a)), b);
      }
      return Read(default(Game.eDMMOp_Result), b);
    }
  }
}
