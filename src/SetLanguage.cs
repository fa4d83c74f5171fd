/*
 * Picks the language code and display name used for translation. The choice comes from the
 * player's saved setting, from the device's system language on first run, or from a dropdown
 * whenever the component is enabled. Awake restores or detects the choice. OnEnable maps the
 * selected dropdown label to a code, a display name and the talkGoogleTranslate flag, saves the
 * index and name to PlayerPrefs, then turns the component off. The results live in public static
 * fields, so any script can read the current choice without a reference to this object, and both
 * methods rewrite the shortLang label to pair English with the chosen name.
 */
using UnityEngine;
using UnityEngine.UI;

// https://cloud.google.com/translate/docs/support/languages

public class SetLanguage : MonoBehaviour
{
	//value and text from dropdown
	int m_DropdownValue;

	/// <summary>
	/// Dropdown whose selected index is saved under the Target_Language key and whose option texts
	/// OnEnable compares against fixed labels. Only the index is stored and Awake feeds it back in,
	/// so the option order must stay the same between sessions or a saved index will point at a
	/// different language.
	/// </summary>
	public Dropdown m_Dropdown;
    /// <summary>
    /// Language code for the chosen language, such as "en", "zh-CN" or "ceb". Being static, it is
    /// shared by every instance and keeps its value across scene loads until the app exits, and
    /// each assignment below overwrites it for every reader at once.
    /// </summary>
    public static string targetLanguage = string.Empty;
    /// <summary>
    /// Name shown to the player and stored under Target_Language_Name, for example "Deutsch" for
    /// "de". For bilingual dropdown labels it is the part before the English name in parentheses.
    /// </summary>
    public static string targetLanguageName = string.Empty; 

/// <summary>
/// Settings panel that Awake switches on only when the system language reports as Unknown, so the
/// player can pick a language by hand.
/// </summary>
public GameObject settingPanel;
/// <summary>
/// Static flag assigned together with the code and name in every branch of both tables, true for
/// some languages and false for others. As a static bool it reads false until one of those branches
/// sets it.
/// </summary>
public static bool talkGoogleTranslate;
/// <summary>
/// On-screen label rewritten by both Awake and OnEnable, with a different separator in each, to
/// show English next to the chosen language name.
/// </summary>
public Text shortLang;

    /// <summary>
    /// For an active object Unity calls Awake once before the first OnEnable, so the dropdown index
    /// restored here is what OnEnable reads right afterwards.
    /// </summary>
    void Awake()
    {
	
        // A stored Target_Language key means a choice was saved earlier. The saved index and name
        // are put back and the system language is not consulted at all on this path.
        if (PlayerPrefs.HasKey("Target_Language"))
        {
          // Assigning the value moves the dropdown selection to the saved index. The int and
          // string keys are read as a pair because OnEnable always writes both in the same pass.
          m_Dropdown.value = PlayerPrefs.GetInt("Target_Language");
            targetLanguageName = PlayerPrefs.GetString("Target_Language_Name");
        }
        else
        {
            // Logs the detected system language to the console, which shows which of the branches
            // below should run on a given device.
            Debug.Log(Application.systemLanguage);
            // Each check is a separate if rather than else-if, so every comparison runs.
            // Application.systemLanguage holds a single value, so only branches for that value
            // assign anything. If the device language matches none of them, the three statics keep
            // whatever they held before. Example: a device set to German skips every other branch
            // and ends with "de", "Deutsch" and true.
            if (Application.systemLanguage == SystemLanguage.English)
            {
                targetLanguage = "en";
                targetLanguageName = "English";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Turkish)
            {
                targetLanguage = "tr";
                targetLanguageName = "Türkçe";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.German)
            {
                targetLanguage = "de";
                targetLanguageName = "Deutsch";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.French)
            {
                targetLanguage = "fr";
                targetLanguageName = "Français";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Russian)
            {
                targetLanguage = "ru";
                targetLanguageName = "Русский";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Spanish)
            {
                targetLanguage = "es";
                targetLanguageName = "Español";
                talkGoogleTranslate = true;
            }
            // Plain Chinese and ChineseSimplified both resolve to "zh-CN" with the same name; only
            // ChineseTraditional yields "zh-TW".
            if (Application.systemLanguage == SystemLanguage.Chinese)
            {
                targetLanguage = "zh-CN";
                targetLanguageName = "中文[简体中文]";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
            {
                targetLanguage = "zh-CN";
                targetLanguageName = "中文[简体中文]";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            {
                targetLanguage = "zh-TW";
                targetLanguageName = "中文[繁体中文]";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Japanese)
            {
                targetLanguage = "ja";
                targetLanguageName = "英和辞書";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Italian)
            {
                targetLanguage = "it";
                targetLanguageName = "Italiano";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Portuguese)
            {
                targetLanguage = "pt";
                targetLanguageName = "Português";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Arabic)
            {
                targetLanguage = "ar";
                targetLanguageName = "عربي";
                talkGoogleTranslate = true;
            }
            // From here on many branches set talkGoogleTranslate to false, while the languages
            // above all set it true. The flag is fixed per language in this table and does not
            // depend on anything else about the device.
            if (Application.systemLanguage == SystemLanguage.Afrikaans)
            {
                targetLanguage = "af";
                targetLanguageName = "Afrikaans";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Belarusian)
            {
                targetLanguage = "be";
                targetLanguageName = "Belarusian";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Bulgarian)
            {
                targetLanguage = "bg";
                targetLanguageName = "Bulgarian";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Basque)
            {
                targetLanguage = "eu";
                targetLanguageName = "Basque";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Catalan)
            {
                targetLanguage = "ca";
                targetLanguageName = "Catalan";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Czech)
            {
                targetLanguage = "cs";
                targetLanguageName = "Čeština";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Danish)
            {
                targetLanguage = "da";
                targetLanguageName = "Dansk";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Dutch)
            {
                targetLanguage = "nl";
                targetLanguageName = "Nederlands";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Estonian)
            {
                targetLanguage = "et";
                targetLanguageName = "Estonian";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Finnish)
            {
                targetLanguage = "fi";
                targetLanguageName = "Suomi";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Greek)
            {
                targetLanguage = "el";
                targetLanguageName = "Ελληνικά";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Hebrew)
            {
                // Hebrew is given the code "iw" here, and OnEnable's table uses the same code for
                // its Hebrew entry.
                targetLanguage = "iw";
                targetLanguageName = "Hebrew";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Icelandic)
            {
                targetLanguage = "is";
                targetLanguageName = "Icelandic";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Indonesian)
            {
                targetLanguage = "id";
                targetLanguageName = "Bahasa Indonesia";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Korean)
            {
                targetLanguage = "ko";
                targetLanguageName = "한국어 [韓國語]";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Latvian)
            {
                targetLanguage = "lv";
                targetLanguageName = "Latvian";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Lithuanian)
            {
                targetLanguage = "lt";
                targetLanguageName = "Lithuanian";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Norwegian)
            {
                targetLanguage = "no";
                targetLanguageName = "Norsk";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Polish)
            {
                targetLanguage = "pl";
                targetLanguageName = "Polski";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Romanian)
            {
                targetLanguage = "ro";
                targetLanguageName = "Română";
                talkGoogleTranslate = true;
            }
            // SerboCroatian is mapped to the single code "sr" and keeps the enum's own spelling as
            // its display name.
            if (Application.systemLanguage == SystemLanguage.SerboCroatian)
            {
                targetLanguage = "sr";
                targetLanguageName = "SerboCroatian";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Slovak)
            {
                targetLanguage = "sk";
                targetLanguageName = "Slovenčina";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Slovenian)
            {
                targetLanguage = "sl";
                targetLanguageName = "Slovenian";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Swedish)
            {
                targetLanguage = "sv";
                targetLanguageName = "Svenska";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Thai)
            {
                targetLanguage = "th";
                targetLanguageName = "ภาษาไทย";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Ukrainian)
            {
                targetLanguage = "uk";
                targetLanguageName = "Українська";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Vietnamese)
            {
                targetLanguage = "vi";
                targetLanguageName = "";
                talkGoogleTranslate = true;
            }
            if (Application.systemLanguage == SystemLanguage.Hungarian)
            {
                targetLanguage = "hu";
                targetLanguageName = "Hungarian";
                talkGoogleTranslate = false;
            }
            if (Application.systemLanguage == SystemLanguage.Korean)
            {
                targetLanguage = "ko";
                targetLanguageName = "한국어 [韓國語]";
                talkGoogleTranslate = true;
            }
            // Unknown is the only case that does more than assign the three statics. It falls back
            // to English and opens settingPanel so the player can choose. The panel is not opened
            // for languages that simply have no branch above.
            if (Application.systemLanguage == SystemLanguage.Unknown)
            {
                targetLanguage = "en";
                targetLanguageName = "English";
                talkGoogleTranslate = true;
                settingPanel.SetActive(true);
            }
        }
        // Runs on both paths, after either restoring or detecting. Example: a saved name of
        // "Türkçe", or a Turkish device, gives "English / Türkçe". OnEnable later rewrites the
        // label with an arrow instead of the slash.
        shortLang.text = "English / " + targetLanguageName;
    }

	/// <summary>
	/// Turns the dropdown's current entry into the static language fields, saves it and then
	/// disables the component. It therefore runs once each time the component is enabled again, for
	/// example when code sets enabled to true or the object is reactivated after the player picks a
	/// language.
	/// </summary>
	private void OnEnable()
	{
		//get value from dropdown
		m_DropdownValue = m_Dropdown.value;
		
		//change targetLanguage for translation
		if (m_Dropdown.options[m_DropdownValue].text == "English")
        {
		    // Labels are matched by exact, case-sensitive comparison with the option text, so a
		    // changed space, accent or bracket in the dropdown makes that entry match nothing. The
		    // stored index must also lie inside the options list, or the indexer throws before any
		    // branch runs.
		    targetLanguage = "en";
		    targetLanguageName = "English";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }

		
		// Bilingual labels like "Türkçe (Turkish)" keep only the native part as the stored name:
		// "tr" becomes the code and "Türkçe" is saved and shown.
		if (m_Dropdown.options[m_DropdownValue].text == "Türkçe (Turkish)")
		{
			targetLanguage = "tr";
            targetLanguageName = "Türkçe";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Deutsch (German)")
		{
			targetLanguage = "de";
            targetLanguageName = "Deutsch";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Français (French)")
		{
			targetLanguage = "fr";
            targetLanguageName = "Français";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }

		if (m_Dropdown.options[m_DropdownValue].text == "Русский (Russian)")
		{
			targetLanguage = "ru";
            targetLanguageName = "Русский";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		
		if (m_Dropdown.options[m_DropdownValue].text == "Español (Spanish)")
		{
			targetLanguage = "es";
            targetLanguageName = "Español";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		// The two Chinese labels have no space before the parenthesis, unlike most others, and
		// must be written that way in the dropdown to match. The comparisons are not else-if, so
		// every remaining label is still tested after a match.
		if (m_Dropdown.options[m_DropdownValue].text == "中文[简体中文](Chinese Simplified)")
		{
			targetLanguage = "zh-CN";
            targetLanguageName = "中文[简体中文]";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		if (m_Dropdown.options[m_DropdownValue].text == "中文[繁体中文](Chinese Traditional)")
		    {
		        targetLanguage = "zh-TW";
                targetLanguageName = "中文[繁体中文]";
                Debug.Log("target language SET: " + targetLanguage);
                talkGoogleTranslate = true;
            }
		
		if (m_Dropdown.options[m_DropdownValue].text == "英和辞書 (Japanese)")
		{
			targetLanguage = "ja";
            targetLanguageName = "英和辞書";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Português (Portuguese)")
		{
			targetLanguage = "pt";
            targetLanguageName = "Português";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		// Labels without a native-script part use the English name both as label and as stored
		// name. For example, "Afrikaans" gives code "af", name "Afrikaans" and false for the flag.
		if (m_Dropdown.options[m_DropdownValue].text == "Afrikaans")
		{
			targetLanguage = "af";
            targetLanguageName = "Afrikaans";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Albanian")
		{
			targetLanguage = "sq";
            targetLanguageName = "Albanian";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Amharic")
		{
			targetLanguage = "am";
            targetLanguageName = "Amharic";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "عربي (Arabic)")
		{
			targetLanguage = "ar";
            targetLanguageName = "عربي";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Armenian")
		{
			targetLanguage = "hy";
            targetLanguageName = "Armenian";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Azerbaijani")
		{
			targetLanguage = "az";
            targetLanguageName = "Azerbaijani";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Basque")
		{
			targetLanguage = "eu";
            targetLanguageName = "Basque";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		if (m_Dropdown.options[m_DropdownValue].text == "Belarusian")
		{
			targetLanguage = "be";
            targetLanguageName = "Belarusian";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		// Names in non-Latin scripts may carry a romanisation in brackets, which is stored and
		// shown as part of the name. Here the label's text before "(Bengali)" becomes the name and
		// "bn" the code.
		if (m_Dropdown.options[m_DropdownValue].text == "বাংলা[baɛṅlā](Bengali)")
		{
			targetLanguage = "bn";
            targetLanguageName = "বাংলা[baɛṅlā]";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Bosnian")
		{
			targetLanguage = "bs";
            targetLanguageName = "Bosnian";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Bulgarian")
		{
			targetLanguage = "bg";
            targetLanguageName = "Bulgarian";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Catalan")
		{
			targetLanguage = "ca";
            targetLanguageName = "Catalan";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		// Some codes have three letters, such as "ceb" here and "haw" and "hmn" below, so code
		// that reads targetLanguage should not assume two-letter codes.
		if (m_Dropdown.options[m_DropdownValue].text == "Cebuano")
		{
			targetLanguage = "ceb";
            targetLanguageName = "Cebuano";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Cichewa")
		{
			targetLanguage = "ny";
            targetLanguageName = "Cichewa";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Corsican")
		{
			targetLanguage = "co";
            targetLanguageName = "Corsican";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Croatian")
		{
			targetLanguage = "hr";
            targetLanguageName = "Croatian";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Čeština (Czech)")
		{
			targetLanguage = "cs";
            targetLanguageName = "Čeština";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Dansk (Danish)")
		{
			targetLanguage = "da";
            targetLanguageName = "Dansk";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Nederlands (Dutch)")
		{
			targetLanguage = "nl";
            targetLanguageName = "Nederlands";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Esperanto")
		{
			targetLanguage = "eo";
            targetLanguageName = "Esperanto";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Estonian")
		{
			targetLanguage = "et";
            targetLanguageName = "Estonian";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Filipino")
		{
			targetLanguage = "tl";
            targetLanguageName = "Filipino";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		
		// A label is compared exactly as written, so this entry only matches if the dropdown text
		// is "Suomi (Finnish)" with that spacing and case.
		if (m_Dropdown.options[m_DropdownValue].text == "Suomi (Finnish)")
		{
			targetLanguage = "fi";
            targetLanguageName = "Suomi";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Frisian")
		{
			targetLanguage = "fy";
            targetLanguageName = "Frisian";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Galician")
		{
			targetLanguage = "gl";
            targetLanguageName = "Galician";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Georgian")
		{
			targetLanguage = "ka";
            targetLanguageName = "Georgian";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Ελληνικά (Greek)")
		{
			targetLanguage = "el";
            targetLanguageName = "Ελληνικά";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Gujarati")
		{
			targetLanguage = "gu";
            targetLanguageName = "Gujarati";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Haitian Creole")
		{
			targetLanguage = "ht";
            targetLanguageName = "Haitian Creole";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Hausa")
		{
			targetLanguage = "ha";
            targetLanguageName = "Hausa";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Hawaiian")
		{
			targetLanguage = "haw";
            targetLanguageName = "Hawaiian";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		
		
		// As in Awake, Hebrew is given the code "iw", with the English name as its display name.
		if (m_Dropdown.options[m_DropdownValue].text == "Hebrew") 
		{
			targetLanguage = "iw";
            targetLanguageName = "Hebrew";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "हिन्दी[hindī] (Hindi)")
		{
			targetLanguage = "hi";
            targetLanguageName = "हिन्दी[hindī]";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		
		if (m_Dropdown.options[m_DropdownValue].text == "Hmong") 
		{
			targetLanguage = "hmn";
            targetLanguageName = "Hmong";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		// Here the stored name is "Magyar" and the flag is true, while Awake's table gives the
		// same code the name "Hungarian" and false. The two tables are separate, so editing one
		// leaves the other unchanged.
		if (m_Dropdown.options[m_DropdownValue].text == "Magyar (Hungarian)")
		{
			targetLanguage = "hu";
            targetLanguageName = "Magyar";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Icelandic")
		{
			targetLanguage = "is";
            targetLanguageName = "Icelandic";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		
		if (m_Dropdown.options[m_DropdownValue].text == "Bahasa Indonesia (Indonesian)")
		{
			targetLanguage = "id";
            targetLanguageName = "Bahasa Indonesia";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Irish")
		{
			targetLanguage = "ga";
            targetLanguageName = "Irish";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Italiano (Italian)")
		{
			targetLanguage = "it";
            targetLanguageName = "Italiano";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Javanese")
		{
			targetLanguage = "jw";
            targetLanguageName = "Javanese";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Kannada")
		{
			targetLanguage = "kn";
            targetLanguageName = "Kannada";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Kazakh")
		{
			targetLanguage = "kk";
            targetLanguageName = "Kazakh";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = false;
        }
		
		// This label has a space between the Hangul and the bracket but none before "(Korean)".
		// The stored name keeps the bracketed part, so the label later reads "English ---> 한국어
		// [韓國語]".
		if (m_Dropdown.options[m_DropdownValue].text == "한국어 [韓國語](Korean)")
		{
			targetLanguage = "ko";
            targetLanguageName = "한국어 [韓國語]";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		// Latin is stored under its native label part "Lingua Latina" with code "la".
		if (m_Dropdown.options[m_DropdownValue].text == "Lingua Latina (Latin)")
		{
			targetLanguage = "la";
            targetLanguageName = "Lingua Latina";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		
		if (m_Dropdown.options[m_DropdownValue].text == "മലയാളം[malayāḷam](Malayalam)")
		{
			targetLanguage = "ml";
            targetLanguageName = "മലയാളം[malayāḷam]";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "मराठी[marāṭhī] (Marathi)")
		{
			targetLanguage = "mr";
            targetLanguageName = "मराठी[marāṭhī]";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "नेपाली (Nepali)")
		{
			targetLanguage = "ne";
            targetLanguageName = "नेपाली";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Norsk (Norwegian)")
		{
			targetLanguage = "no";
            targetLanguageName = "Norsk";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Polski (Polish)")
		{
			targetLanguage = "pl";
            targetLanguageName = "Polski";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Română (Romanian)")
		{
			targetLanguage = "ro";
            targetLanguageName = "Română";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "සිංහල[sĩhala] (Sinhala)")
		{
			targetLanguage = "si";
            targetLanguageName = "සිංහල[sĩhala]";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Slovenčina (Slovak)")
		{
			targetLanguage = "sk";
            targetLanguageName = "Slovenčina";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Basa Sunda (Sundanese)")
		{
			targetLanguage = "su";
            targetLanguageName = "Basa Sunda";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "Svenska (Swedish)")
		{
			targetLanguage = "sv";
            targetLanguageName = "Svenska";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "தமிழ் (Tamil)")
		{
			targetLanguage = "ta";
            targetLanguageName = "தமிழ்";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "తెలుగు (Telugu)")
		{
			targetLanguage = "te";
            targetLanguageName = "తెలుగు";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		if (m_Dropdown.options[m_DropdownValue].text == "ภาษาไทย (Thai)")
		{
			targetLanguage = "th";
            targetLanguageName = "ภาษาไทย";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		
		
		// Ukrainian gives code "uk". A dropdown label must match this exact Cyrillic spelling and
		// the space before the parenthesis.
		if (m_Dropdown.options[m_DropdownValue].text == "Українська (Ukrainian)")
		{
			targetLanguage = "uk";
            targetLanguageName = "Українська";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		
		if (m_Dropdown.options[m_DropdownValue].text == "")
		{
			targetLanguage = "vi";
            targetLanguageName = "";
            Debug.Log("target language SET: " + targetLanguage);
            talkGoogleTranslate = true;
        }
		
		
		
        //save preferences
		PlayerPrefs.SetInt("Target_Language",m_DropdownValue);
        // Together with the index saved just above, only the display name is stored; the code and
        // flag are not. If no label matched, the index is still saved along with whatever name the
        // statics already held.
        PlayerPrefs.SetString("Target_Language_Name", targetLanguageName);
        // Logs the code next to the index so a mismatch between the option order and the saved
        // index shows up in the console.
        Debug.Log("Target Language " + targetLanguage + " " + m_DropdownValue);
        // Example: choosing "Polski (Polish)" leaves "English ---> Polski" on the label, replacing
        // the "English / " text written by Awake.
        shortLang.text = "English ---> " + targetLanguageName;
      // Disabling the component ends this pass. OnEnable will not run again until something
      // re-enables the component, and Awake is not repeated when it is.
      this.enabled = false;
	}
}
