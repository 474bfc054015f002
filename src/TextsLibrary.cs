using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The Chinese texts of the strings the menu localizes.
/// </summary>
public class TextsLibrary
{
	static Dictionary<string, string> s_chinese_texts = new Dictionary<string, string>()
	{
		{ "Easy", "简单" },
		{ "Normal", "普通" },
		{ "Hard", "困难" },
		{ "Arcade", "街机" },
		{ "Survival", "生存" },
		{ "Restart game", "重新开始" },
		{ "Version number:", "版本号:" },
		{ "Content provider", "内容提供商" },
		{ "Website:", "网站:" },
		{ "email:", "电子邮件:" },
		{ "Customer service number:", "客服电话:" },
		{ "Customer service contact:", "客服联系方式:" },
	};

	/// <summary>
	/// The text itself when the build is not Chinese or no translation is known.
	/// </summary>
	public static string LocalizeText(string _text)
	{
		string text;
		if (globals.s_chinese_version && s_chinese_texts.TryGetValue(_text, out text)) return text;
		return _text;
	}
}
