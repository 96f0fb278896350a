/*
 * Static WinForms helpers for placing and swapping controls: setting a property from any thread,
 * stacking panels, sliding two panels, hosting user controls in panels, centering, laying tiles in
 * a grid, clamping NumericUpDown values and loading background images. The methods share no state.
 * The stacking helpers carry their position in a ref coordinate, so the caller must pass the same
 * variable to each call in a sequence.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Define.Utilities {
	public static class UIHelper {
		/// <summary>
		/// Off the UI thread, this re-invokes itself on the control's thread through the delegate.
		/// On that thread it sets the named property by reflection, so a misspelled name fails only
		/// at runtime.
		/// </summary>
		public static void SetControlPropertyThreadSafe(Control control, string propertyName, object propertyValue) {
			if (control.InvokeRequired) {
				control.Invoke(new SetControlPropertyThreadSafeDelegate(SetControlPropertyThreadSafe), control, propertyName, propertyValue);
			} else {
				control.GetType().InvokeMember(propertyName, System.Reflection.BindingFlags.SetProperty, null, control, new object[] { propertyValue });
			}
		}

		private delegate void SetControlPropertyThreadSafeDelegate(Control control, string propertyName, object propertyValue);

		public static void AddPanelToUI_Vertical(Control pnl, int pnlLocX, int interPanelMargin, ref int nextPanelLocY) {
			pnl.Visible = true;
			pnl.Location = new Point(pnlLocX, nextPanelLocY);
			// Advances the caller's cursor past this panel plus the margin, so the next call
			// stacks below it. For example, y 10, height 40 and margin 5 give 55.
			nextPanelLocY = nextPanelLocY + pnl.Height + interPanelMargin;
		}

		public static void AddPanelToUI_Horizontal(Control pnl, int pnlLocY, int interPanelMargin, ref int nextPanelLocX) {
			pnl.Visible = true;
			pnl.Location = new Point(nextPanelLocX, pnlLocY);
			nextPanelLocX = nextPanelLocX + pnl.Width + interPanelMargin;
		}

		/// <summary>
		/// Both bounds are inclusive, so Minimum and Maximum themselves count as in range.
		/// </summary>
		public static bool IsValueWithinNumaricUpDownRange(NumericUpDown upDown, decimal value) {
			if (value < upDown.Minimum || value > upDown.Maximum) {
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// Blocks the caller while it moves both panels together in 50-pixel steps.
		/// Application.DoEvents lets each step paint. Example: a left panel 120 wide, going left to
		/// right, starts at -120 and moves +50, +50, then +20.
		/// </summary>
		public static void PanelSlide(bool isLeftToRight, Control leftPanel, Control rightPanel) {
			int startPos = -1;

			if (isLeftToRight) {
				startPos = 0 - leftPanel.Width;
				leftPanel.Location = new Point(startPos, 0);
				leftPanel.Visible = true;
			} else {
				startPos = leftPanel.Width;
				rightPanel.Location = new Point(startPos, 0);
				rightPanel.Visible = true;
			}

			while (isLeftToRight && startPos < 0 || !isLeftToRight && startPos > 0) {
				int moveValue = isLeftToRight ? 50 : -50; // 50 pixel moves
				// The last step is cut to the remaining distance, so startPos lands exactly on 0
				// and the loop ends.
				if (isLeftToRight && startPos > (moveValue * -1)) moveValue = startPos * (-1);
				else if (!isLeftToRight && startPos < (moveValue* -1)) moveValue = startPos * (-1);

				leftPanel.Location = new Point((leftPanel.Location.X + moveValue), 0);
				rightPanel.Location = new Point((rightPanel.Location.X + moveValue), 0);

				startPos += moveValue;

				leftPanel.Invalidate();
				leftPanel.Refresh();
				rightPanel.Invalidate();
				rightPanel.Refresh();
				Application.DoEvents();
			}

			// Only the panel that slid out of view is hidden.
			if (isLeftToRight) rightPanel.Visible = false;
			else leftPanel.Visible = false;
		}

		public static void GenLoadPanelWithUC(UserControl newUC, bool isSizable, Panel pnlNew) {
			// Existing children are removed, not hidden, so the panel ends up holding only newUC.
			if (pnlNew.HasChildren) pnlNew.Controls.Clear();

			newUC.Parent = pnlNew;
			newUC.Location = new Point(0, 0);
			newUC.BringToFront();
			pnlNew.Size = newUC.Size;
		}

		public static void GenLoadUCWithUC(UserControl newUC, bool isSizable, UserControl parentUC) {
			if (parentUC.HasChildren) parentUC.Controls.Clear();

			newUC.Parent = parentUC;
			newUC.Location = new Point(0, 0);
			newUC.BringToFront();
			parentUC.Size = newUC.Size;
		}

		public static void TransitionPanels(bool isLeftToRight, Panel pnlOld, Panel pnlNew) {
			pnlNew.Location = new Point(0, 0);
			pnlNew.Visible = true;
			pnlOld.Visible = false;
		}

		public static void AssignPanelAsParentAndHideUC(UserControl uc, Panel pnl) {
			uc.Visible = false;
			uc.Parent = pnl;
		}

		public static void ShowUCinPanel(Panel pnl, UserControl uc) {
			// Earlier user controls are hidden but stay parented, so they can be shown again
			// later.
			for (int i = 0; i < pnl.Controls.Count; i++) pnl.Controls[i].Visible = false;

			uc.Parent = pnl;
			// The anchor is cleared while position and size are set. It is then set to all four
			// edges so the control stretches with the panel.
			uc.Anchor = AnchorStyles.None;
			uc.Visible = true;
			uc.Location = new Point(0, 0);
			uc.BringToFront();

			uc.Size = pnl.Size;
			uc.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			Helper.InvalidateAndRefreshControl(pnl);
		}

		public static void HorizontallyCenterUC(UserControl childUC, Control parent) {
			var parent_Width = parent.Width;
			var parent_HalfWidth = parent_Width / 2;
			var childUC_HalfWidth = childUC.Width / 2;
			// Example: a parent 300 wide and a child 100 wide give 150 - 50 = 100.
			var childUC_NewCentralWidth = parent_HalfWidth - childUC_HalfWidth;
			if (childUC_NewCentralWidth < 0) childUC_NewCentralWidth = 0; // The UC is larger than the parent Panel -> display the UC from far left
			childUC.Location = new Point(childUC_NewCentralWidth, childUC.Location.Y);

			Helper.InvalidateAndRefreshControl(childUC);
		}

		public static void PositionTileUCsAsGrid(Point startPos, int itemsPerRow, int interRowMargin, int interColMargin, UserControl[] items) {
			#region Sanity check
			if (items.Length < 1) {
				return;
			}
			#endregion

			var itemSize = items[0].Size; // Lets take all tile user controls as having the same size, and use that size to calculate spacing
			int currRow = 0;
			int currCol = 0;

			foreach (var tileUC in items) {
				// With 3 per row, the fourth item wraps to row 1, column 0. If itemsPerRow is 0 or
				// less, every item wraps, each to its own row starting at row 1.
				if (currCol >= itemsPerRow) {
					currCol = 0;
					currRow++;
				}

				int locX = startPos.X + (currCol * (itemSize.Width + interColMargin));
				int locY = startPos.Y + (currRow * (itemSize.Height + interRowMargin));

				tileUC.Location = new Point(locX, locY);

				currCol++;
			}
		}

		public static void AssignValueAsMinMaxIfOutOfBounds(ref NumericUpDown num, decimal value) {
			if (value < num.Minimum) {
				num.Value = num.Minimum;
			} else if (value > num.Maximum) {
				num.Value = num.Maximum;
			} else {
				num.Value = value;
			}
		}

		public static void AssignBGImageIfDifferent(Panel pnl, string stImg, bool sizeToFit) {
			// The Tag caches the path of the loaded image, so the file is read only when a
			// different path is given.
			if (pnl.Tag == null || pnl.Tag.ToString() != stImg) {

				Image img = System.Drawing.Image.FromFile(stImg);
				pnl.BackgroundImage = img;
				pnl.Tag = stImg;

				if (sizeToFit && pnl.Size != img.Size) {
					pnl.Size = img.Size; // Panel was originally the size of the Background Image (that it's using to display a boarder)
				}
			}
		}
	}
}
