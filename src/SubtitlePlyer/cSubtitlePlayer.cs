/*
 * Keeps four process-wide settings as static properties: a video file, a subtitle file, a video
 * path and an integer selection status. Each property only reads or writes its private static
 * field, with no checks, so every caller in the process sees the last value set.
 */
namespace SubtitlePlyer
{
    public static class cSubtitlePlayer 
    {

        private static string PrVideoFile;
        public static string pVideoFile

        {
            get
            {
                return PrVideoFile;
            }


            set
            {
                PrVideoFile = value;
            }
        }

        private static string PrSubTitleFile;
        public static string pSubTitleFile

        {
            get
            {
                return PrSubTitleFile;
            }


            set
            {
                PrSubTitleFile = value;
            }
        }


        private static string PrVideoPath;
        public static string pVideoPath

        {
            get
            {
                return PrVideoPath;
            }


            set
            {
                PrVideoPath= value;
            }
        }

        /// <summary>
        /// As a static int this starts at 0 until something sets it; nothing here gives its values
        /// a meaning.
        /// </summary>
        private static int PrVideoSelectSts;
        public static int pVideoSelectSts

        {
            get
            {
                return PrVideoSelectSts;
            }


            set
            {
                PrVideoSelectSts = value;
            }
        }



       
    }

}
