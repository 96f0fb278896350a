/*
 * Base legend control that loads the Show All and Hide All button images from the data viewer
 * image folder, choosing a channel-specific file for CHAN graphs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
	public partial class Legend_Gen : UserControl
	{
		public Legend_Gen()
		{
			InitializeComponent();
		}

		protected Image GetShowAllImage(DVGraphType graphType)
		{
			string path = "btn23_ShowAll";
			// For CHAN the name becomes btn23_ShowAll_Ch.png, and any other graph type gives
			// btn23_ShowAll.png.
			if (graphType == DVGraphType.CHAN)
			{
				path += "_Ch";
			}
			path += ".png";
			return Image.FromFile(Statix.filePath_Dataviewer + path);
		}

		protected Image GetHideAllImage(DVGraphType graphType)
		{
			string path = "btn23_HideAll";
			if (graphType == DVGraphType.CHAN)
			{
				path += "_Ch";
			}
			path += ".png";
			return Image.FromFile(Statix.filePath_Dataviewer + path);
		}
	}
}
