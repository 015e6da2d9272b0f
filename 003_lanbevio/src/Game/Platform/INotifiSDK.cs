/*
 * Declares Add, taking text and a DateTime and returning bool, plus Clear.
 */
using System;
namespace Game.Platform
{
	public interface INotifiSDK
	{
		bool Add(string alterBody, DateTime fireDate);

		void Clear();
	}
}
