using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/// <summary>
/// A drop-down list of ComboBoxItems. It keeps the items and the selected one, shows the selected
/// item's text and back image, and reports a change of selection through OnSelectionChanged (with the
/// new index) and the item's own OnSelect. Disabled items can't be selected.
/// </summary>
public class ComboBox : MonoBehaviour
{
    /// <summary>
    /// Where the selected item's text and back image are shown; either may be unset.
    /// </summary>
    public Text selectedText;
    public Image selectedImage;

    public Action<int> OnSelectionChanged;

    private List<ComboBoxItem> _items = new List<ComboBoxItem>();
    private int _selectedIndex = -1;

    public ComboBoxItem[] Items
    {
        get { return _items.ToArray(); }
    }

    /// <summary>
    /// -1 while there are no items. Setting an index out of range or of a disabled item changes
    /// nothing.
    /// </summary>
    public int SelectedIndex
    {
        get { return _selectedIndex; }
        set
        {
            if (value < 0 || value >= _items.Count || value == _selectedIndex || _items[value].IsDisabled)
            {
                return;
            }
            _selectedIndex = value;
            Refresh();
            ComboBoxItem item = _items[value];
            if (item.OnSelect != null)
            {
                item.OnSelect();
            }
            if (OnSelectionChanged != null)
            {
                OnSelectionChanged(value);
            }
        }
    }

    /// <summary>
    /// Selects the first item whose Value is value; nothing changes when none has it.
    /// </summary>
    public void SelectValue(string value)
    {
        int index = _items.FindIndex(i => i.Value == value);
        if (index >= 0)
        {
            SelectedIndex = index;
        }
    }

    public void ClearItems()
    {
        foreach (ComboBoxItem item in _items)
        {
            item.OnUpdate -= Refresh;
        }
        _items.Clear();
        _selectedIndex = -1;
        Refresh();
    }

    /// <summary>
    /// Adds the items at the end; with nothing selected yet, the first one that can be is selected.
    /// </summary>
    public void AddItems(params ComboBoxItem[] items)
    {
        foreach (ComboBoxItem item in items)
        {
            if (item == null)
            {
                continue;
            }
            item.OnUpdate += Refresh;
            _items.Add(item);
        }
        if (_selectedIndex < 0)
        {
            int first = _items.FindIndex(i => !i.IsDisabled);
            if (first >= 0)
            {
                SelectedIndex = first;
            }
        }
        else
        {
            Refresh();
        }
    }

    private void Refresh()
    {
        ComboBoxItem item = _selectedIndex >= 0 ? _items[_selectedIndex] : null;
        if (selectedText != null)
        {
            selectedText.text = item != null ? item.Text : string.Empty;
        }
        if (selectedImage != null)
        {
            selectedImage.sprite = item != null ? item.BackImage : null;
        }
    }
}
