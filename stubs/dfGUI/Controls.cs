// Stand-in for the GUI library's controls: visibility, enabling, opacity and colour, the click signal
// sent to the control's object and each parent's, and the slider's value-changed signal.
using System;
using UnityEngine;

public class dfControl : MonoBehaviour {
	public bool IsVisible=true;
	public bool IsEnabled=true;
	public float Opacity=1;
	public Color Color=Color.white;

	public void Enable(){
		IsEnabled=true;
	}

	// Signals OnClick(dfControl, dfMouseEventArgs) to the components of this object and of each parent.
	public void Click(){
		dfMouseEventArgs args=new dfMouseEventArgs();
		for(Transform t=transform;t!=null;t=t.parent){
			t.gameObject.SendMessage("OnClick",this,args);
		}
	}
}

public class dfPanel : dfControl {}

public class dfButton : dfControl {
	public string BackgroundSprite;
}

public class dfTextbox : dfControl {
	public string Text=string.Empty;
}

public class dfRichTextLabel : dfControl {
	public string Text=string.Empty;
}

public class dfTextureSprite : dfControl {
	public Texture Texture;
}

public class dfProgressBar : dfControl {
	public float Value;
}

public class dfSlider : dfControl {
	private float value;

	// A change signals OnValueChanged(dfControl, float) to the components of this object.
	public float Value{
		get{ return value; }
		set{
			if(this.value==value) return;
			this.value=value;
			gameObject.SendMessage("OnValueChanged",this,value);
		}
	}
}

public class dfMouseEventArgs {}
public class dfTouchEventArgs {}
public class dfDragEventArgs {}
public class dfFocusEventArgs {}
public class dfKeyEventArgs {}
public class dfRenderData {}
public class dfList<T> {}

[AttributeUsage(AttributeTargets.Delegate)]
public class dfEventCategoryAttribute : Attribute {
	public dfEventCategoryAttribute(string category){}
}
