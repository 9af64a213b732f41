/*
 * Carries the newly selected tab strip button to selected-tab-changed event handlers.
 */
using System;

namespace Calnorel.Egaiska.Client.BonusCard
{
	public class SelectedTabChangedEventArgs : EventArgs
	{
		public readonly TabStripButton SelectedTab;

		public SelectedTabChangedEventArgs(TabStripButton tab)
		{
			SelectedTab = tab;
		}
	}
}
