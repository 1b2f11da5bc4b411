using System;

namespace PelleRix.Model
{
    /// <summary>
    /// The fields of one line of a customer's order history (OrderLineHistoryPage), named as the
    /// backend's orderlines keys that the history row binds.
    /// </summary>
    public class OrderLine
    {
        public DateTime date { get; set; }
        public string productno { get; set; }
        public string productname { get; set; }
        public double quantity { get; set; }
        public string unitname { get; set; }
        public string colorcode { get; set; }
    }
}
