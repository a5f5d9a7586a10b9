/*
 * Labels the dark pixels of a bitmap and scores the share of one label. Execute fills the map one
 * column per parallel iteration, and GetScore reads that map.
 */
using System.Drawing;
using System.Threading;
using SharpAccessory.Imaging.Segmentation;
using SharpAccessory.Threading;
namespace Ki67Processor
{
    public static class Ki67Proc
    {
        public static ObjectLayer Execute (Bitmap img)
        {
            var layer = new ObjectLayer { Map = new int[img.Width, img.Height] };
            int stained = 0;
            Parallel.For (0, img.Width, x => {
                for (int y = 0; y < layer.Map.GetLength (1); y++) {
                    Color color;
                    // GDI+ bitmaps do not allow concurrent access, so reads from parallel columns
                    // are serialized.
                    lock (img) color = img.GetPixel (x, y);
                    if (color.GetBrightness () < 0.75) {
                        // Example: R=120, B=40 gives brightness (120+40)/2/255 ≈ 0.31, so label 2;
                        // brighter pixels stay 0.
                        layer.Map [x, y] = color.R > color.B ? 2 : 1;
                        Interlocked.Increment (ref stained);
                    }
                }
            });
            return stained == 0 ? null : layer;
        }

        public static double GetScore (ObjectLayer layer)
        {
            var count = new int[3];
            foreach (var label in layer.Map) {
                count [label]++;
            }
            // Label 0 is excluded, so 30 pixels labeled 2 and 10 labeled 1 give 75.0.
            return 100.0 * count [2] / (count [1] + count [2]);
        }
    }
}
