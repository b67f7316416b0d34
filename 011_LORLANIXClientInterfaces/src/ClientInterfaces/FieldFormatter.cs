/*
 * Turns a field's format settings into a chain of string formatters and runs values through it.
 * CreateFieldFormatter wraps the given inner formatter in up to three layers: justification
 * padding, then fixed-width trimming, then quoting. It adds each layer only when the settings call
 * for it, so the last layer added is the outermost. ApplyFormat runs the innermost formatter first
 * and hands each result outward, so quoting is applied after the width is settled. Empty passes
 * values through unchanged and stands in for a missing inner formatter.
 */
using LORLANIX.ClassInterfaces;
using System.Linq;

namespace LORLANIX.ClientInterfaces
{
	public abstract class FieldFormatter
	{
		public static readonly FieldFormatter Empty = new EmptyFieldFormatter();

		public static FieldFormatter CreateFieldFormatter(IMappingTargetFormatted formatSpec,
		                                                  FieldFormatter innerFormatter)
		{
			var formatter = innerFormatter ?? Empty;

			var fieldLength = formatSpec.FieldLength;

			// Padding needs both a justification and a text format. Right justification pads on
			// the left, and any other justification pads on the right.
			if (HasJustificationAndFormat(formatSpec))
			{
				if (IsRightJustified(formatSpec))
				{
					formatter = new RightJustifiedFieldFormatter(formatter, fieldLength, PaddingChar(formatSpec));
				}
				else
				{
					formatter = new LeftJustifiedFieldFormatter(formatter, fieldLength, PaddingChar(formatSpec));
				}
			}

			// Fixed width runs after padding. With a length of 5, right justification and
			// "abcdefg", padding changes nothing and the fixed-width layer trims the value to
			// "abcde".
			if (RequiresFixedWidth(formatSpec))
			{
				formatter = new FixedWidthFieldFormatter(formatter, fieldLength);
			}

			// Quotes go outside any fixed width, so a quoted fixed-width field comes out two
			// characters longer than FieldLength.
			if (HasTextFormatQuotes(formatSpec))
			{
				formatter = new QuotedFieldFormatter(formatter);
			}
			return formatter;
		}

		private static char PaddingChar(IMappingTargetFormatted formatSpec)
		{
			return HasTextFormatZeroPadding(formatSpec) ? '0' : ' ';
		}

		private static bool RequiresFixedWidth(IMappingTargetFormatted formatSpec)
		{
			var fieldLength = formatSpec.FieldLength;

			return formatSpec.IsFixedWidth &&
				   formatSpec.Justification != eElementJustification.None &&
				   fieldLength > 0;
		}

		private static bool IsRightJustified(IMappingTargetFormatted formatSpec)
		{
			return formatSpec.Justification == eElementJustification.Right;
		}

		private static bool HasTextFormatQuotes(IMappingTargetFormatted formatSpec)
		{
			return HasTextFormat(
				formatSpec,
				eElementFormat.Quote,
				eElementFormat.ZeroQuote);
		}

		private static bool HasTextFormatZeroPadding(IMappingTargetFormatted formatSpec)
		{
			return HasTextFormat(
				formatSpec,
				eElementFormat.Zero,
				eElementFormat.ZeroQuote);
		}

		private static bool HasTextFormat(IMappingTargetFormatted formatSpec, params eElementFormat[] formats)
		{
			return formats.Contains(formatSpec.TextFormat);
		}

		private static bool HasJustificationAndFormat(IMappingTargetFormatted formatSpec)
		{
			return formatSpec.Justification != eElementJustification.None &&
				   formatSpec.TextFormat != eElementFormat.None;
		}

		protected abstract string OnApplyFormat(string value);

		/// <summary>
		/// Only the nested EmptyFieldFormatter can reach this constructor, so Empty's
		/// innerFormatter stays null.
		/// </summary>
		private FieldFormatter()
		{
		}

		protected FieldFormatter(FieldFormatter formatter)
		{
			innerFormatter = formatter ?? Empty;
		}

		public string ApplyFormat(string value)
		{
			return OnApplyFormat(ApplyInnerFormat(value));
		}

		/// <summary>
		/// The null check covers Empty itself. The Empty check skips a pointless pass-through call.
		/// </summary>
		private string ApplyInnerFormat(string value)
		{
			if (innerFormatter == null)
			{
				return value;
			}

			if (innerFormatter == Empty)
			{
				return value;
			}

			return innerFormatter.ApplyFormat(value);
		}

		private readonly FieldFormatter innerFormatter;

		private sealed class EmptyFieldFormatter : FieldFormatter
		{
			protected override string OnApplyFormat(string value)
			{
				return value;
			}
		}
	}
}
