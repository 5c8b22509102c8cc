/*
 * Takes this tip panel off the widget stack when its object is destroyed.
 */
using milaTor.Widget;

public class RemoveAdTipW : Widget
{
	void OnDestroy()
	{
		base.DestroyWidget();
	}
}
