/*
 * Forwards call record operations unchanged to its own TelDao, so the call status flow and the
 * list filtering rules are defined there.
 */
using BreadDesktop.Utils;
using System.Collections.Generic;

namespace BreadDesktop.Data.Tel
{
    public class TelService
    {
        private TelDao telDao;

        public TelService()
        {
            this.telDao = new TelDao();
        }

        public int insert(Tel tel)
        {
            return telDao.insert(tel);
        }

        /// <summary>
        /// Also marks the call successful; see TelDao.updateStartDate.
        /// </summary>
        public void updateStartDate(int telKey)
        {
            telDao.updateStartDate(telKey);
        }

        public void updateEndDate(int telKey)
        {
            telDao.updateEndDate(telKey);
        }

        public void delete(int telKey)
        {
            telDao.delete(telKey);
        }

        /// <summary>
        /// 상세 전화 내역 조회
        /// </summary>
        /// <param name="telKey"></param>
        /// <returns></returns>
        public Tel find(int telKey)
        {
            return telDao.find(telKey);
        }

        /// <summary>
        /// The defaults match TelDao.list, where an empty keyword or is_success means that filter
        /// is skipped.
        /// </summary>
        public List<Tel> list(string startDate, string endDate, string keyword = "", string is_success = "")
        {
            return telDao.list(startDate, endDate, keyword, is_success); 
        }
    }
}
