/*
 * Plain value holding two integers plus a category's id and name.
 */
using System;

namespace CentralManagement.Common
{
    public struct Data
    {
        public Int32 item1;
        public Int32 item2;
        public int category_id;
        public string category_name;
    };
}
