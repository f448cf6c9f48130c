/*
 * One call record; CallerName and CallerCnt are filled only by TelDao.list, which joins caller
 * notes, and stay unset when loaded by find.
 */
namespace BreadDesktop.Data.Tel
{
    public class Tel
    {
        public int TelKey;
        public string TelIdx;
        public string Division;
        public string TelNumber;
        public string TelExtension;
        public string CallerNumber;
        public string CallerName;
        public int CallerCnt;
        public string IsSuccess;
        public string RegisterDate;
        public string TelStartDate;
        public string TelEndDate;
    }
}
