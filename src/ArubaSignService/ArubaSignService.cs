/*
 * Declares the XML-serialized enums and the WCF service contract that the program uses to call a
 * remote signing service over SOAP. ArubaSignServiceClient implements this interface by passing
 * each wrapped request to its Channel and returning the response's return member, so every call it
 * makes follows the Action strings and fault declarations set here. Because the contract uses
 * XmlSerializer, each enum travels as XML text named after its member, in the XmlType namespace
 * that the contract also uses. Most signing operations have a single form and a _multiple form,
 * which takes an identity plus an array of signRequestV2.
 */
namespace TalneRen.ArubaSignService {

    /// <summary>
    /// PDF profile choices, passed as the pdfprofile argument of pdfsignatureV2 and
    /// pdfsignatureV2_multiple in the client. XmlSerializer writes each member by its name, so
    /// renaming a member changes the text the server receives even though the C# code still
    /// compiles.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public enum pdfProfile {
        
        /// <summary>
        /// Numeric value 0, so a pdfProfile field or variable that is never assigned holds BASIC.
        /// </summary>
        BASIC,
        
        /// <summary>
        /// Values follow declaration order, so PADESBES is 1 and PADESLTV is 2. Inserting a member
        /// above them shifts these numbers but not their XML names, which matters only to code that
        /// casts to or from int.
        /// </summary>
        PADESBES,
        
        /// <summary>
        /// This is the highest defined value. Casting an int above 2 to pdfProfile still compiles
        /// and runs, but XmlSerializer has no name to write for it and throws
        /// InvalidOperationException.
        /// </summary>
        PADESLTV,
    }

    /// <summary>
    /// Transform kinds, serialized by member name like the other enums. CANONICAL_WITH_COMMENT is
    /// value 0 and is what an unassigned variable of this type holds.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public enum transformType {
        
        CANONICAL_WITH_COMMENT,
        
        CANONICAL_OMIT_COMMENT,
        
        BASE64,
        
        /// <summary>
        /// XPATH2_INTERSECT, XPATH2_SUBTRACT and XPATH2_UNION are the independent values 3, 4 and
        /// 5. Their shared prefix is naming only, and the serializer writes each one as its own
        /// full string.
        /// </summary>
        XPATH2_INTERSECT,
        
        XPATH2_SUBTRACT,
        
        XPATH2_UNION,
        
        /// <summary>
        /// XSLT is value 6, the last member. An int cast beyond it fails at serialization, as it
        /// does for the other enums.
        /// </summary>
        XSLT,
    }

    /// <summary>
    /// Two canonicalization choices. ALGO_ID_C14N11_OMIT_COMMENTS is value 0 and therefore the
    /// default for an unassigned variable, so the WITH_COMMENTS form must be chosen explicitly.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public enum canonicalizedType {
        
        ALGO_ID_C14N11_OMIT_COMMENTS,
        
        ALGO_ID_C14N11_WITH_COMMENTS,
    }

    /// <summary>
    /// XML signature placement choices. XMLENVELOPED is value 0 and is the default held by an
    /// unassigned variable of this type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public enum xmlSignatureType {
        
        XMLENVELOPED,
        
        XMLENVELOPING,
        
        /// <summary>
        /// Value 2. Its XML text is the whole member name, underscore included, so the server must
        /// accept exactly that string.
        /// </summary>
        XMLDETACHED_INTERNAL,
    }

    /// <summary>
    /// Passed as the type argument of sendCredential and retriveCredential in the client. SMS is
    /// value 0, so an unassigned credentialsType variable holds SMS.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public enum credentialsType {
        
        SMS,
        
        ARUBACALL,
        
        /// <summary>
        /// Member names are case-sensitive XML text: this one is written exactly as CNS2.
        /// </summary>
        CNS2,
        
        PAPERTOKEN,
    }

    /// <summary>
    /// Transport choices, sent by member name. BYNARYNET goes on the wire with exactly that
    /// spelling, so changing its spelling in C# changes the XML value the service must match.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public enum typeTransport {
        
        BYNARYNET,
        
        FILENAME,
        
        DIRECTORYNAME,
        
        /// <summary>
        /// STREAM is value 3, the last member.
        /// </summary>
        STREAM,
    }

    /// <summary>
    /// ConfigurationName is the contract name an endpoint in the application's configuration must
    /// declare, so the client's constructors that take an endpointConfigurationName can find it.
    /// Namespace sets the contract namespace and matches the XmlType namespace of the enums.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://arubasignservice.arubapec.it/", ConfigurationName="ArubaSignService.ArubaSignService")]
    public interface ArubaSignService {

        /// <summary>
        /// Action and ReplyAction must match the service's SOAP action strings exactly, or the
        /// message matches no operation. MessageParameter names the reply body element return, and
        /// the response wrapper's return member maps to that element.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/getVersionRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/getVersionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        getVersionResponse getVersion(getVersionRequest request);

        /// <summary>
        /// The client sends this request with no fields set, as it does for getVersion. No fault
        /// contract is declared here, so a SOAP fault from the server arrives as a plain
        /// FaultException rather than a typed one.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/pingRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/pingResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pingResponse ping(pingRequest request);

        /// <summary>
        /// Declares TypeOfTransportNotImplemented as a typed fault, so callers can catch
        /// FaultException&lt;TypeOfTransportNotImplemented&gt;. The split fault Action string is
        /// joined at compile time, and only the joined text matters.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signV2Request", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signV2Response")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signV2/Fault/TypeOfTransportNot" +
            "Implemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pkcs7signV2Response pkcs7signV2(pkcs7signV2Request request);

        /// <summary>
        /// In the client, tsd, m7m and tsr each take a MarkRequest and return markReturn. Their
        /// Action strings are what tell them apart on the wire, so these strings must stay
        /// distinct.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/tsdRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/tsdResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/tsd/Fault/TypeOfTransportNotI" +
            "mplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        tsdResponse tsd(tsdRequest request);

        /// <summary>
        /// Carries the same typed fault as tsd. Its fault Action is built from two literals, and
        /// only their concatenation matters.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/m7mRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/m7mResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/m7m/Fault/TypeOfTransportNot" +
            "Implemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        m7mResponse m7m(m7mRequest request);

        /// <summary>
        /// Takes an auth identity and returns userCertList. No fault contract is declared.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/listCertRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/listCertResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        listCertResponse listCert(listCertRequest request);

        /// <summary>
        /// Returns a plain string in the client. closesession takes a string sessionid together
        /// with the same auth type.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/opensessionRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/opensessionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        opensessionResponse opensession(opensessionRequest request);

        /// <summary>
        /// The request wrapper here is signhashRequest1. The client stores a signHashRequest in its
        /// SignHashRequest member, so the two similarly named types must not be swapped when
        /// editing.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/signhashRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/signhashResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        signhashResponse signhash(signhashRequest1 request);

        /// <summary>
        /// Takes an auth plus a credentialsType and returns arssReturn, which is also the result
        /// type of verifyOtp.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/sendCredentialRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/sendCredentialResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        sendCredentialResponse sendCredential(sendCredentialRequest request);

        /// <summary>
        /// Pairs a signRequestV2 with an xmlSignatureParameter. xmlsignature_multiple pairs one
        /// such parameter with a whole array of requests.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/xmlsignatureRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/xmlsignatureResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/xmlsignature/Fault/TypeOfTranspor" +
            "tNotImplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        xmlsignatureResponse xmlsignature(xmlsignatureRequest request);

        /// <summary>
        /// Unlike pdfsignatureV2_multiple, this operation carries a password argument. Both take
        /// pdfSignApparence, pdfProfile and dictionarySignedAttributes.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/pdfsignatureV2Request", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/pdfsignatureV2Response")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/pdfsignatureV2/Fault/TypeOfTr" +
            "ansportNotImplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pdfsignatureV2Response pdfsignatureV2(pdfsignatureV2Request request);

        /// <summary>
        /// Same MarkRequest-in, markReturn-out shape as tsd and m7m, with its own typed fault
        /// Action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/tsrRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/tsrResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/tsr/Fault/TypeOfTransportNotImpl" +
            "emented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        tsrResponse tsr(tsrRequest request);

        /// <summary>
        /// Takes only an auth identity. With no fault contract, server faults surface as untyped
        /// FaultException.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/verifyOtpRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/verifyOtpResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        verifyOtpResponse verifyOtp(verifyOtpRequest request);

        /// <summary>
        /// Uses signRequest and signReturn rather than the V2 types, as pdfsignature also does.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7sign/Fault/TypeOfTransportNo" +
            "tImplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pkcs7signResponse pkcs7sign(pkcs7signRequest request);

        /// <summary>
        /// Besides signRequestV2, the client passes only a countersignature flag.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signhashRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signhashResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signhash/Fault/TypeOfTra" +
            "nsportNotImplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pkcs7signhashResponse pkcs7signhash(pkcs7signhashRequest request);

        /// <summary>
        /// Returns a string array in the client. No fault contract is declared.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/listprocessRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/listprocessResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        listprocessResponse listprocess(listprocessRequest request);

        /// <summary>
        /// Takes signRequestV2 plus a detached flag, the same pair the client passes to
        /// pkcs7signV2_multiple alongside its array.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/addpkcs7signRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/addpkcs7signResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/addpkcs7sign/Fault/TypeOfTranspor" +
            "tNotImplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        addpkcs7signResponse addpkcs7sign(addpkcs7signRequest request);

        /// <summary>
        /// Takes signRequest and pdfSignApparence, with no profile, password or signed-attribute
        /// dictionary.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/pdfsignatureRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/pdfsignatureResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/pdfsignature/Fault/TypeOfTra" +
            "nsportNotImplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pdfsignatureResponse pdfsignature(pdfsignatureRequest request);

        /// <summary>
        /// Takes the auth identity together with a sessionid string and returns a string.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/closesessionRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/closesessionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        closesessionResponse closesession(closesessionRequest request);

        /// <summary>
        /// Like every _multiple operation, this one takes identity as a separate argument next to
        /// the signRequestV2 array and returns a single signReturnV2Multiple for the whole call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/pdfsignatureV2_multipleRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/pdfsignatureV2_multipleResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/pdfsignatureV2_multiple/Fault/T" +
            "ypeOfTransportNotImplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pdfsignatureV2_multipleResponse pdfsignatureV2_multiple(pdfsignatureV2_multipleRequest request);

        /// <summary>
        /// Array counterpart of pkcs7signhash, with the countersignature flag applied to the call
        /// as a whole.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signhash_multipleRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signhash_multipleResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signhash_multiple/Fault" +
            "/TypeOfTransportNotImplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pkcs7signhash_multipleResponse pkcs7signhash_multiple(pkcs7signhash_multipleRequest request);

        /// <summary>
        /// Array counterpart of xmlsignature, sharing one xmlSignatureParameter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/xmlsignature_multipleRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/xmlsignature_multipleResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/xmlsignature_multiple/Fa" +
            "ult/TypeOfTransportNotImplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        xmlsignature_multipleResponse xmlsignature_multiple(xmlsignature_multipleRequest request);

        /// <summary>
        /// Array counterpart of pkcs7signV2, but without the returnder flag that the single form
        /// sends.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signV2_multipleRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signV2_multipleResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(TypeOfTransportNotImplemented), Action="http://arubasignservice.arubapec.it/ArubaSignService/pkcs7signV2_multiple" +
            "/Fault/TypeOfTransportNotImplemented", Name="TypeOfTransportNotImplemented")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pkcs7signV2_multipleResponse pkcs7signV2_multiple(pkcs7signV2_multipleRequest request);

        /// <summary>
        /// The name retriveCredential also appears in both Action strings, so it must keep this
        /// spelling to match the service. The client returns retriveCredentialReturn.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://arubasignservice.arubapec.it/ArubaSignService/retriveCredentialRequest", ReplyAction="http://arubasignservice.arubapec.it/ArubaSignService/retriveCredentialResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        retriveCredentialResponse retriveCredential(retriveCredentialRequest request);
    }
}
