namespace Shell.NET.TextReplaceW {
	/// <summary>
	/// Namespace Shell.NET.TextReplaceW.
	/// </summary>
	class NamespaceDoc {
	}

} // Shell.NET.TextReplaceW
