// Stand-in for UnityEngine.HeaderAttribute: a heading over fields in the engine's editor; nothing here.
namespace UnityEngine;

public class HeaderAttribute : System.Attribute
{
    public HeaderAttribute(string header)
    {
    }
}
