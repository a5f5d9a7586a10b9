/*
 * Loads the image file named by the first argument, runs Ki67Proc segmentation on it and prints
 * the resulting score to standard output with exit code 0. An optional second argument sets
 * Parallel.MaxParallelism before processing starts. A null segmentation or any exception prints
 * 0.0 to standard error and returns -1.
 */
using System;
using SharpAccessory.Imaging.Segmentation;
using SharpAccessory.Threading;
using Ki67Processor;
namespace Ki67Analyser
{
    class MainClass
    {
        public MainClass()
        {
        }

        public static int Main(string[] args)
        {
            var stdErr = Console.Error;
            var path = args [0];
            if (args.Length==2) {
                string maxThreadString = args [1];
                int maxThreads;
                // A non-numeric thread count is silently ignored, so the current parallelism
                // setting stays in place.
                if (Int32.TryParse (maxThreadString, out maxThreads)) {
                    Parallel.MaxParallelism = maxThreads;
                }
            }
            try {
                var img = new System.Drawing.Bitmap (path);
                var segmentedImage = Ki67Proc.Execute (img);

                if (segmentedImage == null) {
                    stdErr.WriteLine(0.0);
                    return -1;
                }

                double score = Ki67Proc.GetScore (segmentedImage);
                Console.WriteLine (score);
            } catch (Exception) {
                stdErr.WriteLine(0.0);
                return -1;
            }

            return 0;
        }
    }
}
