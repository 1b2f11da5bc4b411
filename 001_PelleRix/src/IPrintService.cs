/*
 * Declares printing of product dictionaries with a quantity, layout and printer, along with a
 * print queue and stored print settings. FastPrint differs from Print only in having defaults:
 * quantity 1, with layout and printer empty. The queue can be read and replaced either as plain
 * dictionary lists or as observable collections suited to binding, and products can be added one
 * at a time or as a list. A switch value and a set of print object values are each saved and read
 * back through their own get and set pair.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace PelleRix
{
    public interface IPrintService
    {
        Task Print(List<IDictionary<string, object>> products, int quantity, string layout, string printer, bool printQueue = false, IDictionary<string, object> printObjectValues = null);
        Task FastPrint(List<IDictionary<string, object>> products, int quantity = 1, string layout = "", string printer = "", bool printQueue = false, IDictionary<string, object> printObjectValues = null);
        List<IDictionary<string, object>> GetPrintQueue();
        ObservableCollection<ObservableDictionary<string, object>> GetPrintQueueCollection();
        void SetPrintQueue(ObservableCollection<ObservableDictionary<string, object>> lines);
        void SetPrintQueue(List<IDictionary<string, object>> lines);
        void AddToPrintQueue(IDictionary<string, object> product);
        void AddToPrintQueue(List<IDictionary<string, object>> products);
        void SetPrintSwitchValue(bool value);
        bool GetPrintSwitchValue();
        void SavePrintObjectValues(ObservableDictionary<string, object> printObjectValues);
        ObservableDictionary<string, object> GetPrintObjectValues();
    }
}
