// Stand-in for the game engine's immediate-mode GUI: each call is recorded, and the host's click presses the first button under it.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		internal static List<GuiCall> calls = new List<GuiCall>();
		internal static Vector2? click;
		private static readonly Stack<Vector2> groups = new Stack<Vector2>();
		private static Vector2 clickAt;

		internal static void BeginFrame()
		{
			calls = new List<GuiCall>();
			groups.Clear();
		}

		internal static void EndFrame()
		{
			click = null;
		}

		internal static void Record(GuiCall call)
		{
			calls.Add(call);
		}

		private static GuiCall Call(string kind, Rect position, string text, Texture texture, GUIStyle style)
		{
			Vector2 offset = groups.Count > 0 ? groups.Peek() : new Vector2(0f, 0f);
			GuiCall call = new GuiCall
			{
				kind = kind,
				rect = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height),
				text = text,
				texture = texture != null ? texture.name : style != null && style.normal.background != null ? style.normal.background.name : null,
				fontSize = style != null ? style.fontSize : 0,
				color = style != null ? style.normal.textColor : Color.white,
			};
			calls.Add(call);
			return call;
		}

		// Whether the host's click of this frame falls in the control; the first control under it takes it.
		private static bool Take(GuiCall call)
		{
			if (click == null || !call.rect.Contains(click.Value))
				return false;
			clickAt = click.Value;
			click = null;
			return true;
		}

		public static void Label(Rect position, string text)
		{
			Call("Label", position, text, null, null);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Call("Label", position, text, null, style);
		}

		public static void Label(Rect position, Texture image)
		{
			Call("Label", position, null, image, null);
		}

		/// <summary>
		/// The button reports true in the same call as the host's click lands in it; Unity reports
		/// a press only when the mouse is released over the button.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			return Take(Call("Button", position, text, null, null));
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Take(Call("Button", position, text, null, style));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Call("DrawTexture", position, null, image, null);
		}

		/// <summary>
		/// A group here only shifts the positions of the controls inside it; Unity also clips them
		/// to the group's rect, so a control outside that rect is neither drawn nor clickable
		/// there.
		/// </summary>
		public static void BeginGroup(Rect position)
		{
			Vector2 offset = groups.Count > 0 ? groups.Peek() : new Vector2(0f, 0f);
			groups.Push(new Vector2(offset.x + position.x, offset.y + position.y));
		}

		public static void EndGroup()
		{
			groups.Pop();
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			GuiCall call = Call("HorizontalSlider", position, value.ToString("0.00"), null, null);
			if (Take(call))
				return leftValue + (clickAt.x - call.rect.x) / call.rect.width * (rightValue - leftValue);
			return value;
		}

		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
		{
			GuiCall call = Call("VerticalSlider", position, value.ToString("0.00"), null, null);
			if (Take(call))
				return topValue + (clickAt.y - call.rect.y) / call.rect.height * (bottomValue - topValue);
			return value;
		}
	}
}
