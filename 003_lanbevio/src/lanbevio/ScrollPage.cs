using UnityEngine;

namespace lanbevio
{
	/// <summary>
	/// The help view's pages, one shown at a time. Opening the help view starts at the first page.
	/// </summary>
	public class ScrollPage : MonoBehaviour
	{
		public GameObject[] Pages;

		public void onHelpViewClicked()
		{
			for (int i = 0; i < Pages.Length; i++)
			{
				Pages[i].SetActive(i == 0);
			}
		}
	}
}
