using System;
using System.Xml;
using System.Xml.Serialization;
using System.Web;
using System.Resources;
using System.Reflection;
using System.IO;
using LandaBex.ExceptionFramework;

namespace LandaBex.Opml {
/// <summary>
/// OpmlDoc is the root element of an OPML document as defined by the OPML Specification,
/// and is the top-level class in this library.
/// 
/// It does basic serialization/deserialization, with an added <see cref="Head">Head</see> and 
/// <see cref="Body">Body</see> member.
/// </summary>
[XmlType("opml")]
public class OpmlDoc
{
    /// <summary>
    /// Written as the version attribute on save; a loaded file replaces it with its own value.
    /// </summary>
    [XmlAttribute("version")] public string Version = "1.0";
	[XmlElement("head")] public Head Head = new Head();
	[XmlElement("body")] public Body Body = new Body();
    static XmlSerializer serializer;
    static XmlSerializerNamespaces namespaces;
    static ResourceManager stringManager = new ResourceManager("LandaBex.Opml.OpmlResource", 
        Assembly.GetExecutingAssembly());

    /// <summary>
    /// Builds the serializer and the empty namespace mapping on first use.
    /// </summary>
    private static void InitializeSerializer()
    {
        // Lazy static setup without locking; concurrent first calls may each build a serializer,
        // and the last one written is kept.
        if (serializer == null)
            serializer = new XmlSerializer(typeof(OpmlDoc));
        if (namespaces == null)
        {
            XmlSerializerNamespaces emptyNamespaces = new XmlSerializerNamespaces();
            // An empty prefix mapped to an empty namespace stops the serializer from adding xsi
            // and xsd declarations to the root; it is published only once the mapping is in.
            emptyNamespaces.Add("", "");
            namespaces = emptyNamespaces;
        }
    }

    public OpmlDoc()
    {
        // Validation runs again only while the license is neither licensed nor in evaluation, so
        // once either flag is set, construction skips the check.
        if (!OpmlLicenseContext.License.IsLicensed && 
            !OpmlLicenseContext.License.IsEvaluation)
        {
            if (!OpmlLicenseContext.ValidateLicense())
            {
                throw new InvalidLicenseException();
            }
        }
    }

    /// <summary>
    /// Loads and parses an OPML document into a new <see cref="OpmlDoc">OpmlDoc</see>.
    /// </summary>
    /// <param name="fileName">The file containing the OPML document.</param>
    /// <returns>The parsed OPML document.</returns>
    /// <exception cref="LandaBex.ExceptionFramework.OpmlException">If any problems occur
    /// when reading the OPML document.</exception>
    public static OpmlDoc Load(string fileName)
    {
        // Intialize method scoped variables
        if (fileName == null)
            throw new OpmlException(new ArgumentNullException(stringManager.GetString
                ("msgNoFilename")));
        InitializeSerializer();
        XmlTextReader reader;
        // Constructing here runs the license check even though the deserialized object replaces
        // this instance.
        OpmlDoc myOpmlDoc = new OpmlDoc();

        try
        {
            reader = new XmlTextReader(fileName);
            // A null resolver means external entities and DTD references in the file are not
            // fetched.
            reader.XmlResolver = null;
        }
        catch (Exception e)
        {
            throw new OpmlException(stringManager.GetString("msgUnableReadFile"), e);
        }
    
        try
        {
            // Deserialize the OPML File into an OpmlDoc object
            myOpmlDoc = (OpmlDoc) serializer.Deserialize(reader);
            return myOpmlDoc;
        }
        catch (Exception e)
        {
            throw new OpmlException(stringManager.GetString("msgUnableToSerialize"), e);
        }
        finally
        {
            // The reader is closed whether deserialization succeeds or throws.
            reader.Close();
        }
    }
    
    /// <summary>
    /// Saves an <see cref="OpmlDoc">OpmlDoc</see> object to a given file.
    /// </summary>
    /// <param name="fileName">The file to save the OPML document to.</param>
    /// <exception cref="LandaBex.ExceptionFramework.OpmlException">If any problems occur
    /// when serializing the OPML document.</exception>
    public void Save ( string fileName )
    {   
        // Initialize method scoped variables
        if (fileName == null)
            throw new OpmlException(new ArgumentNullException(stringManager.GetString
                ("msgNoFilename")));
        InitializeSerializer();

        FileStream writer;
        try
        {
            // FileMode.Create overwrites an existing file, and a failed serialize can leave it
            // truncated or partial.
            writer = new FileStream(fileName, FileMode.Create);
        }
        catch (Exception e)
        {
            throw new OpmlException(stringManager.GetString("msgUnableSaveFile"), e);
        }

        try
        {
            // Serialize this object into the given stream.
            serializer.Serialize(writer, this, namespaces);
            writer.Close();
        }
        catch (Exception e)
        {
            // Closed in both paths because there is no finally block.
            writer.Close();
            throw new OpmlException(stringManager.GetString("msgUnableToSerialize"), e);
        }
    }

    /// <summary>
    /// Writes the OPML document using a <see cref="HttpResponse">HttpResponse</see>.
    /// </summary>
    /// <param name="response">The HttpResponse to send.</param>
    /// <exception cref="LandaBex.ExceptionFramework.OpmlException">If any problems occur
    /// when serializing the OPML document.</exception>
    public void WebSend(HttpResponse response)
    {
        // Initialize method scoped variables
        if (response == null)
            throw new OpmlException(new ArgumentNullException(stringManager.GetString
                ("msgNullResponse")));
        InitializeSerializer();

        // The content type is set before serializing, since headers cannot change once output has
        // been sent.
        response.ContentType = "text/xml";
        
        try
        {
            // Serialize this object into the given stream.
            serializer.Serialize(response.OutputStream, this, namespaces);
        }
        catch (Exception e)
        {
            throw new OpmlException(stringManager.GetString("msgUnableToSerialize"), e);
        }
    }
}
}
