/*
 * Holds the buttons of one exclusive group and clears their highlights on request, optionally
 * clearing linked controllers too. Managers add buttons at startup. The list is not deduplicated,
 * so adding a button twice keeps two entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class SingleSelectionController : MonoBehaviour
{
    public SingleSelectionController[] otherControllers;

    /// <summary>
    /// 管理的按鈕群
    /// </summary>
    public List<SelectableIconButton> buttonList = new List<SelectableIconButton>();

    /// <summary>
    /// 把底下圖示放到底下的buttonList中
    /// </summary>
    public void SetSelectionGroup(SelectableIconButton[] _buttons)
    {
        for (int i = 0; i < _buttons.Length; i++)
        {
            buttonList.Add(_buttons[i]);
        }
    }

    public void SetSelectionGroup(List<SelectableIconButton> _buttonList)
    {
        // Assigns the caller's list instance rather than a copy, so later changes through either
        // reference affect both.
        buttonList = _buttonList;
    }

    public void Add_Button(SelectableIconButton button)
    {
        buttonList.Add(button);
    }

    public void Remove_Button(SelectableIconButton button)
    {
        buttonList.Remove(button);
    }

    public void RemoveAt(int index)
    {
        // index must lie within buttonList.
        buttonList.RemoveAt(index);
    }

    /// <param name="hideOthers">是否也隱藏其他的Controller</param>
    public void HideMySelection(bool hideOthers)
    {
        for (int i = 0; i < buttonList.Count; i++)
        {
            buttonList[i].HideSelected();
        }

        // Linked controllers receive false, so they do not cascade any further; two controllers
        // that list each other therefore cannot loop.
        if (hideOthers == true && otherControllers != null && otherControllers.Length > 0)
        {
            for (int i = 0; i < otherControllers.Length; i++)
            {
                if (otherControllers[i] != null)
                {
                    otherControllers[i].HideMySelection(false);
                }
                else
                {
                    Debug.Log("otherControllers[a] != null in " + gameObject.name);
                }
            }
        }
    }
}
