/// <summary>
/// A store row dragged sideways. DragInsideScreen does the dragging; the row's items forward their
/// own mouse events here (ModDragXObject).
/// </summary>
public class DragX : DragInsideScreen {

	public void ImportMouseDown()
	{
		ImportDrag();
	}

	public void ImportMouseDrag()
	{
		ImportDrag();
	}
}
