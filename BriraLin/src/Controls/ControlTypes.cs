/*
 * Defines enums and delegate types shared by the custom controls: blend and shape styles, icon
 * sizes, scroll bar parts and states, and callbacks for button areas, page viewers, escape clicks,
 * file selection, scrolling and transitions.
 */
using System.Windows.Forms;

namespace BriraLin.Controls {
	public enum BlendStyles {

		General,
		Rounded,
		SolidStart
	}

	public enum IconSize {

		Small,
		Large
	}

	/// <summary>
	/// The Up values 0 to 4 and Down values 5 to 9 follow the five-state order of ScrollBarState,
	/// so a Down value is the ScrollBarState value plus 5; for example Pressed 3 gives DownPressed
	/// 8.
	/// </summary>
	public enum ScrollBarArrowButtonState {

		UpNormal,
		UpHot,
		UpActive,
		UpPressed,
		UpDisabled,
		DownNormal,
		DownHot,
		DownActive,
		DownPressed,
		DownDisabled
	}

	public enum ScrollBarOrientation {

		Horizontal,
		Vertical
	}

	public enum ScrollBarState {

		Normal,
		Hot,
		Active,
		Pressed,
		Disabled
	}

	public enum ShapeStyle {

		Ellipse,
		RoundedRectangle,
		Star,
		Triangle,
		Rectangle,
		Pentagon,
		Hexagon,
		Septagon,
		Octagon,
		Arrow,
		LightningBolt,
		Arc,
		RightTriangle,
		Pencil,
		UserDefined
	}

	public delegate void ButtonAreaDown_EventHandler(object sender, MouseEventArgs e);
	public delegate void ButtonAreaUP_EventHandler(object sender, MouseEventArgs e);
	public delegate void ClickButtonArea_EventHandler(object sender, MouseEventArgs e);

	public delegate void DocPagesViewer_OnBeforePageShow(object sender, PictureBox pictureBox, int imageIndex);
	public delegate void DocPagesViewer_OnPageChanged(object sender, int pageNumber);
	public delegate void ThumbPageView_OnPageChanged(object sender, int pageNumber);

	/// <summary>
	/// handled is passed by ref, so each handler can see and change the flag the caller reads
	/// afterwards.
	/// </summary>
	public delegate void EscapeClickFn(Control sender, ref bool handled);
	public delegate void FileSelectedEventHandler(object sender, FileSelectEventArgs fse);

	public delegate void ScrollAfterMoveFn(int scrollPosition, int selectedPosition, Control moveFromControl, Control moveToControl, bool moveForward, bool movingInProgress);
	public delegate void ScrollBeforeMoveFn(bool moveForward);
	public delegate void ScrollCompleteFn(bool cancelled, int stopPosition);
	public delegate void ScrollEventHandler2(object sender, bool thumbStillPressed, bool directionChanged, ScrollEventArgs e);
	public delegate void ScrollProgressFn(int canvasPosition, int progressPercentage, bool nextPositionPending);

	public delegate void TransitionCompletedFn(Control moveFromControl, Control moveToControl, bool moveForward, bool cancelled);
	public delegate void TransitionProgressFn(int currentTransitionPosition, bool moveForward, bool scrollPositionChanged);
	public delegate void TransitionStartFn(bool moveForward);
}
