/*
 * Declares one parameterless initialisation method for status that returns nothing.
 */
namespace PelleRix
{
    public interface IStatusService
    {
        void InitStatus();
    }
}
