/*
 * Fills a UI Text from languageSetup's tables, keyed by txtAttribute, or by the GameObject name
 * when that is empty or isFB_Txt is set. OnEnable subscribes to languageSetupEvent and OnDisable
 * unsubscribes, so only enabled instances rerun setText when the language changes. setText picks a
 * font size and font, turns underscores into line breaks, and writes the text.
 */
using UnityEngine;

public class setLanguageText : MonoBehaviour {

	UnityEngine.UI.Text txtRef;
	string textFrmXml;
	string englishtextFrmXml;
	public string txtAttribute=string.Empty;
	public bool isFB_Txt;
	public bool isButton;
	public int txtFontSize;

	void Awake()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		
		if(txtAttribute.Equals(string.Empty))
		{
			txtAttribute=name;
		}
		
		txtRef=GetComponent<UnityEngine.UI.Text>();
		setText();
		
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnEnable()
	{
		languageSetup.languageSetupEvent+=this.languageSetupEventHandler;

		if(txtRef==null)
		{
			txtRef=GetComponent<UnityEngine.UI.Text>();
		}
		setText();
	}

	void OnDisable()
	{
		languageSetup.languageSetupEvent -= this.languageSetupEventHandler;
	}

	public void setText()
	{
		
		if(isFB_Txt)
		{
			txtAttribute=gameObject.name;
		}
		textFrmXml=languageSetup.langObj.getTxtFromXml(txtAttribute.ToLower());

		englishtextFrmXml=languageSetup.langObj.getEnglishTxtFromXml(txtAttribute.ToLower());
		if(txtFontSize>0 && isButton)
		{
			if(languageSetup.CurrentlangIndex==6)
			{
				txtRef.fontSize=txtFontSize-10;
			}
			else
			{
				txtRef.fontSize=txtFontSize;
			}
		}
		else if(txtFontSize>0 &&(textFrmXml.Length)>(englishtextFrmXml.Length ))
		{
			// Integer scaling by English length over translated length, plus 5: size 30 with 10
			// English and 20 translated chars gives 10*30/20 = 15, set to 20.
			int nActualFontSize=englishtextFrmXml.Length*txtFontSize/textFrmXml.Length;
			txtRef.fontSize=nActualFontSize +5;
		}
			else if(txtFontSize>0 && languageSetup.langObj.selectedLanguageIndex>5)
		{
			int nActualFontSize=txtFontSize -1;
			txtRef.fontSize=nActualFontSize;
		}
		
		// With no translation, the Text keeps what it already shows.
		if (!textFrmXml.Equals (string.Empty)) {

			string[] arrText = textFrmXml.Split (new char[]{ '_' });

			textFrmXml = arrText [0];
			if (arrText.Length > 1) {
				for (int i = 1; i < arrText.Length; i++) {
					textFrmXml = textFrmXml + "\n" + arrText [i];
				}
			}


				// Column 1 maps to font 0, and the clamp keeps higher columns on the last font.
				int fontVal=Mathf.Clamp(languageSetup.langObj.selectedLanguageIndex-1,0,languageSetup.langObj.LanguageFonts.Length-1);

				if(languageSetup.langObj.selectedLanguageIndex==1 && isButton)
				{
					txtRef.font=languageSetup.langObj.buttonsFont;

				}
			else if(languageSetup.langObj.selectedLanguageIndex==1 && !isButton)
				{
					txtRef.font=languageSetup.langObj.LanguageFonts[fontVal];
					
				}
				else
				{
				txtRef.font=languageSetup.langObj.LanguageFonts[fontVal];
				}
			// These checks override the choice above by list position: 8 and up use font 1, and 11
			// and up use font 2.
			if(languageSetup.CurrentlangIndex>=8)
			{
				txtRef.font=languageSetup.langObj.LanguageFonts[1];
			}

			if(languageSetup.CurrentlangIndex>=11)
			{
				txtRef.font=languageSetup.langObj.LanguageFonts[2];
			}
			
			txtRef.text=textFrmXml;
			
		}
	}
	
	public void languageSetupEventHandler()
	{		
		setText();
	}
	
	
	
	
	
}
