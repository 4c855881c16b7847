using UnityEngine;

/// <summary>
/// Base of every icon button: one icon of its group selected at a time (through the group's
/// SingleSelectionController), the icon it shows, its property marks and whether it takes input.
/// The touch screen (UIManager.Touch) gives input through ProcessInput while IsEnableControl is true.
/// </summary>
public class SelectableIconButton : MonoBehaviour, IUIObject
{
	public SingleSelectionController selectionController;

	/// <summary> 屬性圖案 (locked, checked ...) </summary>
	public PropertySprite properties = new PropertySprite();

	/// <summary> 顯示的圖示: sheet, animation, frame (-1 = none) </summary>
	public int iconSheetID = -1;
	public int iconAniID = -1;
	public int iconFrameID = -1;

	protected bool booIsSelecting = false;
	protected bool booIsEmptyIcon = true;
	protected bool booEnableControl = true;

	public bool IsEmpty { get { return booIsEmptyIcon; } }
	public bool IsEnableControl { get { return booEnableControl; } }

	protected virtual void Awake() {}
	protected virtual void Start() {}
	protected virtual void OnDestroy() {}

	// a press selects
	public virtual void ProcessInput(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
			set_Selected();
	}

	/// <summary> Clears the group and its linked groups, then marks this icon. </summary>
	public virtual void set_Selected()
	{
		if (selectionController != null)
			selectionController.HideMySelection(true);
		booIsSelecting = true;
	}

	public void HideSelected()
	{
		booIsSelecting = false;
	}

	public bool IsSelecting()
	{
		return booIsSelecting;
	}

	// 停止輸入 (locked)
	public void StopInput()
	{
		booEnableControl = false;
	}

	public void ChangeIcon(int sheetID, int aniID, int frameID)
	{
		iconSheetID = sheetID;
		iconAniID = aniID;
		iconFrameID = frameID;
	}

	public void ChangeToEmptyState()
	{
		ChangeIcon(-1, -1, -1);
		booIsEmptyIcon = true;
	}
}
