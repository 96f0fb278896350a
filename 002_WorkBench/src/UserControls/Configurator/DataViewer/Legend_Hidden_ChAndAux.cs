/*
 * Legend strip holding sixteen channel panels plus Show All and Hide All panels; the constructor
 * replaces the two button images with ones that match the graph type.
 */
using System.Windows.Forms;

namespace WorkBench.UserControls.Configurator.DataViewer
{
	public partial class Legend_Hidden_ChAndAux : Legend_Gen
	{
		public Panel pnlCh16;
		public Panel pnlCh15;
		public Panel pnlCh14;
		public Panel pnlCh13;
		public Panel pnlCh12;
		public Panel pnlCh11;
		public Panel pnlCh10;
		public Panel pnlCh9;
		public Panel pnlCh8;
		public Panel pnlCh7;
		public Panel pnlCh6;
		public Panel pnlCh5;
		public Panel pnlCh4;
		public Panel pnlCh3;
		public Panel pnlCh2;
		public Panel pnlCh1;

		public Panel pnlHideAll;
		public Panel pnlShowAll;

		public Legend_Hidden_ChAndAux(DVGraphType graphType)
		{
			// This call must come first because it creates the panels and sets their designer
			// images, which the next two lines overwrite.
			InitializeComponent();

			//Depending on graphtype (CH vs AUX), use the correct set of images
			pnlHideAll.BackgroundImage = GetHideAllImage(graphType);
			pnlShowAll.BackgroundImage = GetShowAllImage(graphType);
		}
	}
}
