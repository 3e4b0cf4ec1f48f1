using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Threading;

namespace ANB_CaseManagement.TreeViews
{
	public class CaseManagementTreeView : TreeView
	{
		public CaseManagementTreeView()
		{
			LabelEdit = false;
			CheckBoxes = false;
			FullRowSelect = true;
			HideSelection = false;

			//Implement our own text drawing.
			DrawMode = TreeViewDrawMode.OwnerDrawText;

			//Hook up event that's raised when node must be drawn.
			DrawNode += new DrawTreeNodeEventHandler(OwnerDrawTreeNode);
		}
		
		/// <summary>
		/// Empty on purpose.
		/// </summary>
		public void InitTreeViewDisplay()
		{}

		/// <summary>
		/// TreeView OnDraw method. Set up the drawing of the tree, ie nodes etc
		/// </summary>
		private void OwnerDrawTreeNode(object sender, DrawTreeNodeEventArgs e)
		{
			Color color;

			// Adjust drawing rectangle according to reading order.
			Rectangle boundsRect = e.Bounds;
			// For right-to-left UI cultures the bounds are mirrored across the control. Example:
			// Left=10, Right=210, node at X=30 with Width=50 gives offset 20, so X becomes
			// 210-20-50=140.
			if (Thread.CurrentThread.CurrentUICulture.TextInfo.IsRightToLeft)
			{
				int iLeft = boundsRect.Left - Left;
				boundsRect.X = Right - iLeft - boundsRect.Width;
			}

			// Set color for drawing.
			if(e.Node == ((TreeView)sender).SelectedNode)
			{
				color = SystemColors.HighlightText;

				e.Graphics.FillRectangle(SystemBrushes.Highlight, boundsRect);
				ControlPaint.DrawFocusRectangle(e.Graphics, boundsRect, color, SystemColors.Highlight);
			}
			else 
			{
				color = e.Node.ForeColor;

				// Nodes with no colour of their own fall back to the tree's colour.
				if (color == Color.Empty)
				{
					color = ((TreeView)sender).ForeColor;
				}

				e.Graphics.FillRectangle(SystemBrushes.Window, boundsRect);
			}

			// Adjust font according to style.
			Font nodeFont = e.Node.NodeFont;

			// A null NodeFont means the node inherits the tree's font.
			if (nodeFont == null)
			{
				nodeFont = e.Node.TreeView.Font;
			}

			// Draw node text.
			TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, boundsRect, color, TextFormatFlags.Default);
		}
	}
}
