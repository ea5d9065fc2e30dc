using UnityEngine;
using System.Collections;
using System.Xml;

#if UNITY_EDITOR
using UnityEditor;
#endif

// This code is used to load the font file
public class ImportFNT : MonoBehaviour{
  	private Hashtable table = new Hashtable();
  	private Hashtable kerningTable = new Hashtable();
  	public TextAsset fontFile;
  	public Material fontMaterial;
  	public bool formatContainsLetterName;

  	private string face;
  	public int size; // Font Size
  	private bool bold;
  	private bool italic;
  	private string charset;
  	private bool unicode;
  	private int stretchH;
  	private bool smooth;
  	private int aa;
  	private Rect padding;
  	private int lineHeight;
  	private int fntBase;
  	private int scaleW;
  	private int scaleH;
  	private int pages;
  	private int packed;
  	private int pageID;
  	private string fileName;
  	private int nChars;
  	private int nKernings;
 
	private void Awake(){
	}

	// font file reading
	public void Read(){
	}
	
	private void ParseKernings(XmlNode item){
	}
	
	private void ParseChars(XmlNode item){
	}
	
	private void ParsePages(XmlNode item){
	}
	
	private void ParseCommon(XmlNode item){
	}
	
	private void ParseInfo(XmlNode item){
	}
}
