/*
 * Declares asynchronous printing of line dictionaries with a copy count, layout and printer.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PelleRix
{
    public interface IPrintUnprintedService
    {
        Task PrintUnprinted(List<IDictionary<string, object>> lines, int copies, string layout, string printer);
    }
}
