using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WorkBench
{
    /// <summary>
    /// Picture box that draws several images, each into its own rectangle, lowest layer first.
    /// </summary>
    public class CustomPictureBoxUC : UserControl
    {
        private class LayerImage
        {
            public Bitmap bmp;
            public Rectangle rect;
            public int layer;
        }

        private readonly List<LayerImage> images = new List<LayerImage>();

        /// <summary>When true, every change redraws at once; otherwise Redraw must be called.</summary>
        public bool AutomaticRedraw = true;

        public void ClearImages()
        {
            images.Clear();
            if (AutomaticRedraw)
                Redraw();
        }

        public void AddImage(Bitmap bmp, int x, int y, int w, int h, int layer)
        {
            images.Add(new LayerImage { bmp = bmp, rect = new Rectangle(x, y, w, h), layer = layer });
            if (AutomaticRedraw)
                Redraw();
        }

        /// <summary>Composes the images into one bitmap; equal layers keep the order they were added in.</summary>
        public void Redraw()
        {
            Bitmap canvas = new Bitmap(System.Math.Max(Width, 1), System.Math.Max(Height, 1));
            using (Graphics g = Graphics.FromImage(canvas))
            {
                foreach (LayerImage li in images.OrderBy(i => i.layer))
                    g.DrawImage(li.bmp, li.rect);
            }
            Image old = BackgroundImage;
            BackgroundImage = canvas;
            if (old != null)
                old.Dispose();
            Invalidate();
        }
    }
}
