/*
 * Forwards caller note operations unchanged to its own TelCallerDao; no find is exposed here, so
 * callers reach notes through list by call key.
 */
using BreadDesktop.Utils;
using System.Collections.Generic;

namespace BreadDesktop.Data.Tel
{
    public class TelCallerService
    {
        private TelCallerDao telCallerDao;

        public TelCallerService()
        {
            this.telCallerDao = new TelCallerDao();
        }

        /// <summary>
        /// Returns the new caller_key from TelCallerDao.insert.
        /// </summary>
        public int insert(TelCaller telCaller)
        {
            return telCallerDao.insert(telCaller);
        }

        public void update(int callerKey, string callerName, string staffName, string staffExtension, string url)
        {
            telCallerDao.update(callerKey, callerName, staffName, staffExtension, url);
        }

        public void delete(int callerKey)
        {
            telCallerDao.delete(callerKey);
        }

        /// <summary>
        /// Returns an empty list when the call has no notes.
        /// </summary>
        public List<TelCaller> list(int telKey)
        {
            return telCallerDao.list(telKey);
        }
    }
}
