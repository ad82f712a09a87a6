/*
 * With one member, Checkboxes is 0 and also the default.
 */
namespace EvraDor.E
{
    public enum ParamaterFilterType
    {
        Checkboxes
    }
}
