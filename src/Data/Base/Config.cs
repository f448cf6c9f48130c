/*
 * Plain key and value pair that ConfigDao.list builds from each config row.
 */
namespace BreadDesktop.Data.Base
{
    public class Config
    {
        public string Key;
        public string Value;
    }
}
