// Stand-in for the InspectorToolkit editor attributes, which do nothing here.
using System;

namespace InspectorToolkit {
	public enum PlayModeVisibility { AlwaysVisible }
	public class ShowInInspectorAttribute : Attribute { public ShowInInspectorAttribute(PlayModeVisibility visibility = 0, bool option = false) { } }
	public class ButtonMethodAttribute : Attribute { }
	public class SuffixAttribute : Attribute { public SuffixAttribute(string suffix) { } }
	public class ConditionalFieldAttribute : Attribute { public ConditionalFieldAttribute(string field, bool inverse) { } }
}
