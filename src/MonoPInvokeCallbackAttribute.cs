/// <summary>
/// An empty attribute that accepts a Type and stores nothing, so applying it only tags its target.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(System.Type type)
	{
	}
}
