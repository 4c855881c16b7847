using UnityEngine;

/// <summary>
/// Icon button the host may drag (to a drop board) while IsDragEnabled; it keeps the IDs of the
/// icon it shows now.
/// </summary>
public class DraggableIconButton : SelectableIconButton
{
	public IconType iconType;

	/// <summary> never draggable, whatever set_EnableDrag asks </summary>
	public bool StopDragForever = false;

	protected bool booEnableDrag = false;
	/// <summary> 屬性圖案是否隱藏 </summary>
	protected bool booCurHideState = true;

	protected int intCurSpriteID = -1;
	protected int intCurIconID = -1;
	protected int intCurAniID = -1;

	public bool IsDragEnabled { get { return booEnableDrag; } }

	public void set_EnableDrag(bool enable)
	{
		booEnableDrag = enable && !StopDragForever;
	}

	// 有圖示才能拖曳
	public void set_DragEnableByEmptyIcon()
	{
		set_EnableDrag(!booIsEmptyIcon);
	}

	public virtual bool IsHavingData()
	{
		return !booIsEmptyIcon;
	}

	public virtual void ChangeToCurIcon()
	{
		ChangeIcon(intCurSpriteID, intCurAniID, intCurIconID);
		booIsEmptyIcon = false;
	}
}
