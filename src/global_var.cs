using Aspose.Email.Clients.Exchange.WebService;

namespace ElvaVex
{
    /// <summary>
    /// The archives given at start and the export choices that Form_Export stores; Form_progress reads them.
    /// </summary>
    public static class global_var
    {
        public static string[] olmFiles;
        public static string dataType;
        public static string outputFormat;
        public static string nameFormat;
        public static bool separateFile;
        public static bool split;
        public static string splitSize;
        public static bool embedAttch;
        public static bool mergdPdf;
        public static string destPath;
        public static IEWSClient client;
    }
}
