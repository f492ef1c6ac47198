/*
 * Fetches an XML list over WWW and copies up to four entries of three fields each into the static
 * DataFrmXml table. It then downloads each entry's image into one of the four Icons as an NGUI
 * texture. FinishDownload sets IsTextDwnlodComplt. Update sees the flag and starts one
 * FinishDownload_Image for each row whose column 2 is set. The Icon buttons open column 1 of their
 * row.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
/// <summary>
/// Class to download Xml and wait till the file is downloaded and process it
/// </summary>
public class XmlTest : MonoBehaviour
{

    string url ;
	public string[]lines;
	public string[]urlArr ;
    string url1;
    string url2;
    private string url3;
    private string url4;
    private string url5;
    private string url6;
    private string TextureUrl_1;
    private string TextureUrl_2;
    private string TextureUrl_3;
    private string TextureUrl_4;
    public GameObject[] Icons;
    public Texture2D[] TextursArr;
    bool IsTextDwnlodComplt;
    WWW www;
    XmlDocument xmldoc;
    /// <summary>
    /// Rows are entries in document order and columns are an entry's first three child nodes. Cells
    /// stay null where the XML has fewer.
    /// </summary>
    public static string[,] DataFrmXml;
    public GameObject ButtonSound;
    public string txt = string.Empty;

        // Use this for initialization
        void Start()
        {
            url = "http://elrolix.com/apps.xml";
			urlArr = new string[4];
            TextursArr = new Texture2D[4];

			urlArr[0] = url1;
			urlArr[1] = url2;
			urlArr[2] = url3;
			urlArr[3] = url4;
			DataFrmXml = new string[4,3]; 
            Download();
            for (int i = 0; i < 4; i++)
            {
                // Icons must hold at least four objects, each with an animation clip named
                // TestAnim1.
                Icons[i].GetComponent<Animation>()["TestAnim1"].speed = 0.3f;
            }
        }

        // Update is called once per frame
        void Update()
        {

            // Return starts another list download, which overwrites the table in place.
            if (Input.GetKeyDown(KeyCode.Return))
            {
                Download();
            }

            // FinishDownload sets the flag and it is cleared here, so icon downloads start once
            // per finished list; F7 starts them without waiting, for the entries already read.
            if (Input.GetKeyDown(KeyCode.F7) || IsTextDwnlodComplt)// Total  4 URLs
            {
                for (int i = 0; i < 4; i++)
                {
                   if (DataFrmXml[i,2] != null)
                       StartCoroutine(FinishDownload_Image(DataFrmXml[i,2] , TextursArr[i],i));
                }
                IsTextDwnlodComplt = false;
            }

        }
   


	public void Icon1_Butt()
	{
		// Opens whatever text sits in row 0, column 1; until the list arrives that cell is null.
		Application.OpenURL (DataFrmXml [0, 1]);
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}
	
	public void Icon2_Butt()
	{
		Application.OpenURL (DataFrmXml [1, 1]);
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}

	public void Icon3_Butt()
	{
		Application.OpenURL (DataFrmXml [2, 1]);
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}
	public void Icon4_Butt()
	{
		Application.OpenURL (DataFrmXml [3, 1]);
        if (GUIMenuScript.IsSound == 1)
        {
            ButtonSound.GetComponent<AudioSource>().Play();
        }
	}

        void Download()
        {
            StartCoroutine(FinishDownload(url));
            
        }

        //This function downloads the file from URL and creates a XMLDocument with contents of the downloaded file



        IEnumerator FinishDownload(string url)
        {

            WWW hs_get = new WWW(url);
            yield return hs_get;
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps XmlDocument from fetching external DTDs or entities named in
            // the downloaded text.
            doc.XmlResolver = null;

            doc.LoadXml(hs_get.text);

            xmldoc = doc;

            XmlNodeList entries = xmldoc.DocumentElement.ChildNodes;
            // Clamps to the table size. A file with six entries fills four rows, and an entry with
            // two fields leaves column 2 null, which Update then skips.
            int entryCount = Mathf.Min(entries.Count, DataFrmXml.GetLength(0));
            for(int i = 0 ; i < entryCount ; i++)
            {
                XmlNodeList fields = entries[i].ChildNodes;
                int fieldCount = Mathf.Min(fields.Count, DataFrmXml.GetLength(1));
                for(int j = 0 ; j < fieldCount ; j++)
                {
                    // InnerText gives the field's text unescaped, so "&amp;" reads as "&".
                    DataFrmXml[i , j] = fields[j].InnerText;
                }
            }
            IsTextDwnlodComplt = true;
        }


        IEnumerator FinishDownload_Image(string url , Texture2D TexturToCopy, int no)
        {
            WWW hs_get2 = new WWW(url);
            yield return hs_get2;

            // The parameter holds its own copy of the reference, so only the store into
            // TextursArr[no] keeps the texture.
            TexturToCopy = hs_get2.texture;

           
            TextursArr[no] = TexturToCopy;


            // Each call adds a new UITexture under the icon, sized 180 by 180 at depth 4 and drawn
            // with an unlit transparent material.
            UITexture ut = NGUITools.AddWidget<UITexture>(Icons[no]);
                                              
              
            ut.material = new Material(Shader.Find("Unlit/Transparent Colored"));
            ut.material.mainTexture = TextursArr[no];
            ut.depth = 4;
            ut.SetDimensions(180, 180);
        }
 

    }
