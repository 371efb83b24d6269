/*
 * Declares an RTF processor that exposes its builder and turns an RTF string into another string,
 * and disposable content that wraps a builder.
 */
using System;
using System.Windows.Forms;

namespace BriraLin.RTF {
	public interface IRtfProcessor {

		RTFBuilderbase Builder { get; }
		String Process(String rtf);
	}

	public interface IBuilderContent: IDisposable {
		RTFBuilderbase Content { get; }
	}
}
