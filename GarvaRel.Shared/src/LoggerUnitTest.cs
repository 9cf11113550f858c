using System.Threading.Tasks;

namespace GarvaRel.Shared
{
    public class LoggerUnitTest
    {
        public LoggerUnitTest()
        {
        }

        /// <summary>
        /// This test for performance testing only. It cannot be put in continous integration project
        /// since it consume very huge JIRA-6084
        /// </summary>
        public static void TestLogger2()
        {
            // The braces check that text passed through String.Format is not treated as a format
            // item.
            Logger.Log(GarvaRel.Shared.Logger.Severity.Info, "{" + "}");
        }

        /// <summary>
        /// This test for performance testing only. It cannot be put in continous integration project
        /// since it consume very huge JIRA-6084
        /// </summary>
        public static void TestLogger()
        {
            // Ten tasks each write 10,000 lines, which stresses the file lock and the shortening
            // path.
            int parallel = 10;
            int maxlines = 10000;
            for (int i = 0; i < parallel; i++)
            {
                int writer = i;
                Task.Run(() =>
                {
                    for (int n1 = 0; n1 < maxlines; n1++)
                    {
                        Logger.Log(GarvaRel.Shared.Logger.Severity.Info, "writer #" + writer + " line {" +
                                                                      "} " + n1);
                    }
                });
            }
        }
    }
}
