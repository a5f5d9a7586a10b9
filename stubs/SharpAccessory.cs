// Stand-in for the SharpAccessory library
namespace SharpAccessory.Threading
{
    public static class Parallel
    {
        public static int MaxParallelism = -1;

        public static void For (int from, int to, System.Action<int> body)
        {
            System.Threading.Tasks.Parallel.For (from, to, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = MaxParallelism }, body);
        }
    }
}

namespace SharpAccessory.Imaging.Segmentation
{
    public class ObjectLayer
    {
        public int[,] Map;
    }
}
