/*
 * Serializable data for one combo box entry: text, value, head and back sprites and a disabled
 * flag, set by constructors or properties. Every property setter stores its value and then calls
 * OnUpdate when one is attached, so a listener can redraw on any change; constructors call no
 * callback. OnSelect is a public selection callback, also settable through two constructors.
 */
using UnityEngine;
using System;

[Serializable]
public class ComboBoxItem
{
	/// <summary>
	/// SerializeField lets Unity save these private fields and show them in the Inspector.
	/// </summary>
	[SerializeField]
	private string _text;
	[SerializeField]
	private string _value;
	[SerializeField]
	private Sprite _headImage;
	[SerializeField]
	private Sprite _backImage;
	[SerializeField]
	private bool _isDisabled;


	public Action OnSelect;

	/// <summary>
	/// Internal, so only code in the same assembly can listen; assigning it replaces any earlier
	/// listener.
	/// </summary>
	internal Action OnUpdate;

	public ComboBoxItem(string text)
	{
		_text = text;
	}

	public ComboBoxItem(string text, string value)
	{
		this._text = text;
		this._value = value;
	}

	public ComboBoxItem(string text, string value, Sprite backImage)
	{
		this._text = text;
		this._value = value;
		this._backImage = backImage;
	}

	public ComboBoxItem(string text, Sprite headImage, bool disabled, Action onSelect)
	{
		this._text = text;
		this._headImage = headImage;
		this._isDisabled = disabled;
		this.OnSelect = onSelect;
	}

	public ComboBoxItem(string text, string value, Sprite headImage, Sprite backImage, bool disabled, Action onSelect)
	{
		this._text = text;
		this._value = value;
		this._headImage = headImage;
		this._backImage = backImage;
		this._isDisabled = disabled;
		this.OnSelect = onSelect;
	}

	public string Text
	{
		get{ return _text; }
		set{ 
			_text = value;
			if(OnUpdate != null){
				OnUpdate();
			}
		}
	}

	public string Value
	{
		get{ return _value; }
		set{ 
			_value = value; 
			if(OnUpdate != null){
				OnUpdate();
			}
		}
	}

	public Sprite Image
	{
		get{ return _headImage; }
		set{ 
			_headImage = value; 
			if(OnUpdate != null){
				OnUpdate();
			}
		}
	}

	public Sprite BackImage
	{
		get{ return _backImage; }
		set{ 
			_backImage = value; 
			if(OnUpdate != null){
				OnUpdate();
			}
		}
	}

	public bool IsDisabled
	{
		get{ return _isDisabled; }
		set{ 
			_isDisabled = value; 
			if(OnUpdate != null){
				OnUpdate();
			}
		}
	}
}
