/*
 * Event kinds, with True and False forms splitting hover, press, activate and select.
 */
namespace AnimationOrTween
{
	public enum Trigger
	{
		 OnClick,
		 OnHover,
		 OnPress,
		 OnHoverTrue,
		 OnHoverFalse,
		 OnPressTrue,
		 OnPressFalse,
		 OnActivate,
		 OnActivateTrue,
		 OnActivateFalse,
		 OnDoubleClick,
		 OnSelect,
		 OnSelectTrue,
		 OnSelectFalse
	}
}
