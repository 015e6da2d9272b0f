/*
 * A protobuf-net message for one announcement, with text, an image URL, a display type and start
 * and end times.
 */
using System;

using Game.Data;
using Game.Battles.Datas;
using ProtoBuf;

namespace Game.Data
{
	[ProtoContract]
	public class Announcement
	{
		[ProtoMember(1)]
		public string guid;

		[ProtoMember(2)]	
		public string title;
		[ProtoMember(3)]
		public string content;
		[ProtoMember(4)]
		public bool showIcon;
		[ProtoMember(5)]
		public string imageUrl;
		[ProtoMember(6)]
		public AnnouncementType anType;
		[ProtoMember(7)]
		public DateTime startTime;
		[ProtoMember(8)]
		public DateTime endTime;

		/// <summary>
		/// Copies every field except guid onto ann, so the target keeps its own guid; a null ann
		/// throws NullReferenceException.
		/// </summary>
		public void CopyTo(Announcement ann)
		{
			ann.title = title;
			ann.content = content;
			ann.showIcon = showIcon;
			ann.imageUrl = imageUrl;
			ann.anType = anType;
			ann.startTime = startTime;
			ann.endTime = endTime;
		}

	}
}
