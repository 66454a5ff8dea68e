/*
 * Defines the XML shapes exchanged with the remote signing service. Data classes carry
 * XmlSerializer attributes, and wrapped message contracts come in one request and response pair
 * per operation, with the wrapper names giving the operation elements. A request such as
 * pkcs7signV2Request carries a signRequestV2, which nests an auth identity, and the matching
 * response returns a signReturnV2 with binaryoutput, description, return_code and status. Element
 * names come from member names and element order comes from Order, so both belong to the wire
 * format. Every type and wrapper uses the same XML namespace, while every child element is
 * unqualified.
 */
namespace TalneRen.ArubaSignService {
    using System.ServiceModel;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    // Data and message types of the ArubaSignService reference, in the form of the generated code beside them,
    // with only the members that ArubaSignServiceClient and webSocketListener use.

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class auth {

        /// <summary>
        /// The five auth elements carry Order values 0 to 4, which follow the alphabetical order of
        /// their names, and XmlSerializer writes them in that order; because Order is set on every
        /// member, any member added here also needs an Order, or building an XmlSerializer for the
        /// type fails.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public string otpPwd { get; set; }

        /// <summary>
        /// typeHSM is a plain string, so its text is sent as assigned; a null value is left out of
        /// the output rather than written as an empty element.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string typeHSM { get; set; }

        /// <summary>
        /// typeOtpAuth travels beside otpPwd in the same auth element, and both drop out of the
        /// request when null.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string typeOtpAuth { get; set; }

        /// <summary>
        /// user and userPWD take their element names, casing included, from the property names, so
        /// renaming either property changes what the service receives.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string user { get; set; }

        /// <summary>
        /// userPWD is written as ordinary element text inside auth; nothing in these types
        /// transforms it before serialization.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string userPWD { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class signRequestV2 {

        /// <summary>
        /// DataType base64Binary makes XmlSerializer write binaryinput as base64 text; for example,
        /// 3 bytes become 4 characters, so the payload grows by about a third.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, DataType="base64Binary", Order=0)]
        public byte[] binaryinput { get; set; }

        /// <summary>
        /// certID, like the other strings in this class, is omitted from the output when null
        /// rather than sent empty.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string certID { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public auth identity { get; set; }

        /// <summary>
        /// requiredmark is a bool with no matching Specified flag, so it is always written, as
        /// false when never set.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public bool requiredmark { get; set; }

        /// <summary>
        /// session_id keeps its underscore on the wire because the element name comes straight from
        /// the property name.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string session_id { get; set; }

        /// <summary>
        /// transport is written only when transportSpecified is true, so assigning transport alone
        /// leaves it out of the request.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=5)]
        public typeTransport transport { get; set; }

        /// <summary>
        /// XmlIgnore keeps this flag off the wire; XmlSerializer pairs it with transport by the
        /// name plus Specified pattern to decide whether to emit transport, and sets it to true
        /// when a reply contains that element, so renaming either property breaks the pairing.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool transportSpecified { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class signReturnV2 {

        /// <summary>
        /// binaryoutput is decoded from base64 text back into bytes; when the reply holds no such
        /// element, the property stays null.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, DataType="base64Binary", Order=0)]
        public byte[] binaryoutput { get; set; }

        /// <summary>
        /// description, return_code and status are all declared as strings, so a code that looks
        /// numeric arrives unparsed, and any test against it compares text.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public string description { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string return_code { get; set; }

        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public string status { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class pdfSignApparence {

        /// <summary>
        /// leftx and lefty are ints without Specified flags, so both are always sent, as 0 when not
        /// set.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=0)]
        public int leftx { get; set; }

        /// <summary>
        /// Nothing in this class checks the range of lefty or leftx; whatever values are assigned
        /// are written as they are.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=1)]
        public int lefty { get; set; }

        /// <summary>
        /// location is a string and, like testo, is dropped from the output when null.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=2)]
        public string location { get; set; }

        /// <summary>
        /// page is an int and is always written; an unset page goes out as 0.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=3)]
        public int page { get; set; }

        /// <summary>
        /// testo keeps its name as the element name, so renaming the property changes the request.
        /// </summary>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified, Order=4)]
        public string testo { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class signRequest {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class signReturn {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class signReturnV2Multiple {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class signHashRequest {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class signHashReturn {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class MarkRequest {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class markReturn {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class userCertList {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class arssReturn {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class xmlSignatureParameter {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class dictionarySignedAttributes {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class retriveCredentialReturn {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://arubasignservice.arubapec.it/")]
    public partial class TypeOfTransportNotImplemented {
    }

    [MessageContractAttribute(WrapperName="getVersion", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class getVersionRequest {

    }

    [MessageContractAttribute(WrapperName="getVersionResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class getVersionResponse {

        /// <summary>
        /// The @ prefix lets C# use the keyword return as a field name; the element inside the
        /// getVersionResponse wrapper is named return.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContractAttribute(WrapperName="ping", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pingRequest {

    }

    [MessageContractAttribute(WrapperName="pingResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pingResponse {

        /// <summary>
        /// pingResponse has the same shape as getVersionResponse: a single string read from the
        /// return element inside its wrapper.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContractAttribute(WrapperName="pkcs7signV2", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pkcs7signV2Request {

        /// <summary>
        /// In a wrapped message contract each body member becomes a child of the pkcs7signV2
        /// wrapper element, placed by Order; here the full signRequestV2 comes first.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequestV2 SignRequestV2;

        /// <summary>
        /// detached is a bool message member, so it always has a value to send, false unless set.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public bool detached;

        /// <summary>
        /// returnder follows detached at Order 2; swapping the two Order values would swap the
        /// elements in the request body.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public bool returnder;
    }

    [MessageContractAttribute(WrapperName="pkcs7signV2Response", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pkcs7signV2Response {

        /// <summary>
        /// The reply unwraps into a signReturnV2, which holds binaryoutput, description,
        /// return_code and status.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturnV2 @return;
    }

    [MessageContractAttribute(WrapperName="tsd", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class tsdRequest {

        /// <summary>
        /// The tsd, m7m and tsr requests each carry one MarkRequest member, so only the wrapper
        /// name tells these operations apart.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public MarkRequest MarkRequest;
    }

    [MessageContractAttribute(WrapperName="tsdResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class tsdResponse {

        /// <summary>
        /// tsdResponse, m7mResponse and tsrResponse all return a markReturn and likewise differ
        /// only in their wrapper names.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public markReturn @return;
    }

    [MessageContractAttribute(WrapperName="m7m", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class m7mRequest {

        /// <summary>
        /// The body matches tsdRequest; the m7m wrapper name selects the operation.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public MarkRequest MarkRequest;
    }

    [MessageContractAttribute(WrapperName="m7mResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class m7mResponse {

        /// <summary>
        /// The markReturn comes back in the return element of the m7mResponse wrapper.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public markReturn @return;
    }

    [MessageContractAttribute(WrapperName="listCert", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class listCertRequest {

        /// <summary>
        /// listCert sends only the caller's auth, under the capitalised element name Identity.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth Identity;
    }

    [MessageContractAttribute(WrapperName="listCertResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class listCertResponse {

        /// <summary>
        /// The reply holds a single userCertList in its return element.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public userCertList @return;
    }

    [MessageContractAttribute(WrapperName="opensession", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class opensessionRequest {

        /// <summary>
        /// opensession also takes only an Identity, and its reply is a plain string.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth Identity;
    }

    [MessageContractAttribute(WrapperName="opensessionResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class opensessionResponse {

        /// <summary>
        /// A string element is named return here, sessionid in closesessionRequest and session_id
        /// in signRequestV2; each keeps its own spelling on the wire.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContractAttribute(WrapperName="signhash", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class signhashRequest1 {

        /// <summary>
        /// The class name signhashRequest1 never appears in the XML; the wrapper name signhash and
        /// the member name SignHashRequest do.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signHashRequest SignHashRequest;
    }

    [MessageContractAttribute(WrapperName="signhashResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class signhashResponse {

        /// <summary>
        /// signhashResponse returns a signHashReturn, not the signReturnV2 that the pkcs7signV2 and
        /// pdfsignatureV2 operations use.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signHashReturn @return;
    }

    [MessageContractAttribute(WrapperName="sendCredential", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class sendCredentialRequest {

        /// <summary>
        /// sendCredential and retriveCredential both take an auth followed by a credentialsType,
        /// but here the element is Identity while retriveCredentialRequest uses identity.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth Identity;

        /// <summary>
        /// type follows the identity at Order 1 and holds a credentialsType value.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public credentialsType type;
    }

    [MessageContractAttribute(WrapperName="sendCredentialResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class sendCredentialResponse {

        /// <summary>
        /// The reply is an arssReturn, the same type that verifyOtp returns.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public arssReturn @return;
    }

    [MessageContractAttribute(WrapperName="xmlsignature", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class xmlsignatureRequest {

        /// <summary>
        /// xmlsignature pairs a signRequestV2 with an xmlSignatureParameter, and its reply reuses
        /// signReturnV2.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequestV2 SignRequestV2;

        /// <summary>
        /// parameter is written after SignRequestV2 at Order 1.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public xmlSignatureParameter parameter;
    }

    [MessageContractAttribute(WrapperName="xmlsignatureResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class xmlsignatureResponse {

        /// <summary>
        /// xmlsignatureResponse shares its return type with pkcs7signV2Response and
        /// pdfsignatureV2Response.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturnV2 @return;
    }

    [MessageContractAttribute(WrapperName="pdfsignatureV2", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pdfsignatureV2Request {

        /// <summary>
        /// pdfsignatureV2 sends five members at Order 0 to 4: the request, the appearance, the
        /// profile, a password and the signed-attributes dictionary.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequestV2 SignRequestV2;

        /// <summary>
        /// Apparence keeps its spelling as the element name, matching the pdfSignApparence type;
        /// changing the spelling would change the wire name.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public pdfSignApparence Apparence;

        /// <summary>
        /// pdfprofile holds a pdfProfile value; the element name is all lowercase although the type
        /// name is not.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public pdfProfile pdfprofile;

        /// <summary>
        /// password is a separate message member at Order 3, apart from the auth nested inside
        /// SignRequestV2.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string password;

        /// <summary>
        /// dict_signed_attributes closes the body at Order 4.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public dictionarySignedAttributes dict_signed_attributes;
    }

    [MessageContractAttribute(WrapperName="pdfsignatureV2Response", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pdfsignatureV2Response {

        /// <summary>
        /// The result comes back as a signReturnV2 in the return element.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturnV2 @return;
    }

    [MessageContractAttribute(WrapperName="tsr", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class tsrRequest {

        /// <summary>
        /// tsr carries the same single MarkRequest as tsd and m7m.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public MarkRequest MarkRequest;
    }

    [MessageContractAttribute(WrapperName="tsrResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class tsrResponse {

        /// <summary>
        /// tsrResponse returns a markReturn, like the other two requests that carry a MarkRequest.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public markReturn @return;
    }

    [MessageContractAttribute(WrapperName="verifyOtp", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class verifyOtpRequest {

        /// <summary>
        /// verifyOtp sends only the auth identity, whose otpPwd and typeOtpAuth elements sit beside
        /// user and userPWD.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth Identity;
    }

    [MessageContractAttribute(WrapperName="verifyOtpResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class verifyOtpResponse {

        /// <summary>
        /// verifyOtpResponse returns arssReturn, the same type as sendCredentialResponse.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public arssReturn @return;
    }

    [MessageContractAttribute(WrapperName="pkcs7sign", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pkcs7signRequest {

        /// <summary>
        /// pkcs7sign takes the signRequest type rather than signRequestV2, and its reply is a
        /// signReturn.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequest SignRequest;
    }

    [MessageContractAttribute(WrapperName="pkcs7signResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pkcs7signResponse {

        /// <summary>
        /// signReturn is a different type from signReturnV2, so pkcs7sign and pkcs7signV2 results
        /// cannot be read through one type.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturn @return;
    }

    [MessageContractAttribute(WrapperName="pkcs7signhash", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pkcs7signhashRequest {

        /// <summary>
        /// pkcs7signhash reuses signRequestV2 and adds a countersignature flag after it.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequestV2 SignRequestV2;

        /// <summary>
        /// countersignature is a bool member and is always sent, false unless set.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public bool countersignature;
    }

    [MessageContractAttribute(WrapperName="pkcs7signhashResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pkcs7signhashResponse {

        /// <summary>
        /// The reply is a signReturnV2, as for pkcs7signV2.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturnV2 @return;
    }

    [MessageContractAttribute(WrapperName="listprocess", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class listprocessRequest {

        /// <summary>
        /// listprocess sends only the Identity.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth Identity;
    }

    [MessageContractAttribute(WrapperName="listprocessResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class listprocessResponse {

        /// <summary>
        /// The reply is a string array held in the return member.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public string[] @return;
    }

    [MessageContractAttribute(WrapperName="addpkcs7sign", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class addpkcs7signRequest {

        /// <summary>
        /// addpkcs7sign takes a signRequestV2 and a detached flag, the same two leading members as
        /// pkcs7signV2 but without returnder.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequestV2 SignRequestV2;

        /// <summary>
        /// detached sits at Order 1 here, while pkcs7signV2_multipleRequest places it at Order 2,
        /// after identity and the request array.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public bool detached;
    }

    [MessageContractAttribute(WrapperName="addpkcs7signResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class addpkcs7signResponse {

        /// <summary>
        /// The reply is a signReturnV2.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturnV2 @return;
    }

    [MessageContractAttribute(WrapperName="pdfsignature", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pdfsignatureRequest {

        /// <summary>
        /// pdfsignature uses the signRequest type, and unlike pdfsignatureV2 it has no profile,
        /// password or signed-attributes member.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequest SignRequest;

        /// <summary>
        /// Apparence reuses the same pdfSignApparence type as the V2 operation.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public pdfSignApparence Apparence;
    }

    [MessageContractAttribute(WrapperName="pdfsignatureResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pdfsignatureResponse {

        /// <summary>
        /// pdfsignatureResponse returns a signReturn, matching pkcs7signResponse rather than the V2
        /// replies.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturn @return;
    }

    [MessageContractAttribute(WrapperName="closesession", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class closesessionRequest {

        /// <summary>
        /// closesession sends both the Identity and the sessionid string.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth Identity;

        /// <summary>
        /// sessionid has no underscore, unlike session_id in signRequestV2, so each value must be
        /// assigned under its own member.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string sessionid;
    }

    [MessageContractAttribute(WrapperName="closesessionResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class closesessionResponse {

        /// <summary>
        /// The reply to closesession is a single string.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public string @return;
    }

    [MessageContractAttribute(WrapperName="pdfsignatureV2_multiple", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pdfsignatureV2_multipleRequest {

        /// <summary>
        /// Each of the four _multiple requests puts one auth identity at Order 0, outside the
        /// requests, followed by an array of signRequestV2.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth identity;

        /// <summary>
        /// Each array entry is a full signRequestV2 with its own identity member, separate from the
        /// shared identity above.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequestV2[] SignRequestV2;

        /// <summary>
        /// A single Apparence applies to the whole call, not one per array entry.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public pdfSignApparence Apparence;

        /// <summary>
        /// pdfprofile is likewise one value for the whole batch.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=3)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public pdfProfile pdfprofile;

        /// <summary>
        /// dict_signed_attributes ends the body at Order 4; unlike pdfsignatureV2Request, this
        /// request has no password member.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=4)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public dictionarySignedAttributes dict_signed_attributes;
    }

    [MessageContractAttribute(WrapperName="pdfsignatureV2_multipleResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pdfsignatureV2_multipleResponse {

        /// <summary>
        /// All four _multiple responses return one signReturnV2Multiple instead of an array of
        /// signReturnV2.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturnV2Multiple @return;
    }

    [MessageContractAttribute(WrapperName="pkcs7signhash_multiple", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pkcs7signhash_multipleRequest {

        /// <summary>
        /// The shared identity and the request array lead the body, as in the other _multiple
        /// requests.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth identity;

        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequestV2[] SignRequestV2;

        /// <summary>
        /// countersignature is one flag for every entry in the array.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public bool countersignature;
    }

    [MessageContractAttribute(WrapperName="pkcs7signhash_multipleResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pkcs7signhash_multipleResponse {

        /// <summary>
        /// The reply is a single signReturnV2Multiple.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturnV2Multiple @return;
    }

    [MessageContractAttribute(WrapperName="xmlsignature_multiple", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class xmlsignature_multipleRequest {

        /// <summary>
        /// xmlsignature_multiple pairs the shared identity and the array with one
        /// xmlSignatureParameter.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth identity;

        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequestV2[] SignRequestV2;

        /// <summary>
        /// The single parameter covers every entry of the array.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public xmlSignatureParameter parameter;
    }

    [MessageContractAttribute(WrapperName="xmlsignature_multipleResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class xmlsignature_multipleResponse {

        /// <summary>
        /// The reply is a single signReturnV2Multiple.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturnV2Multiple @return;
    }

    [MessageContractAttribute(WrapperName="pkcs7signV2_multiple", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pkcs7signV2_multipleRequest {

        /// <summary>
        /// pkcs7signV2_multiple has no returnder member, unlike pkcs7signV2Request.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth identity;

        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public signRequestV2[] SignRequestV2;

        /// <summary>
        /// detached is one flag for the whole batch.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=2)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public bool detached;
    }

    [MessageContractAttribute(WrapperName="pkcs7signV2_multipleResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class pkcs7signV2_multipleResponse {

        /// <summary>
        /// The reply is a single signReturnV2Multiple.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public signReturnV2Multiple @return;
    }

    [MessageContractAttribute(WrapperName="retriveCredential", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class retriveCredentialRequest {

        /// <summary>
        /// identity is lowercase here, unlike Identity in sendCredentialRequest, although both
        /// carry an auth followed by a credentialsType.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public auth identity;

        /// <summary>
        /// type follows the identity at Order 1.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=1)]
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public credentialsType type;
    }

    [MessageContractAttribute(WrapperName="retriveCredentialResponse", WrapperNamespace="http://arubasignservice.arubapec.it/", IsWrapped=true)]
    public partial class retriveCredentialResponse {

        /// <summary>
        /// The spelling retrive is part of both wrapper names and of the return type
        /// retriveCredentialReturn, and must be kept exactly as written.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace="http://arubasignservice.arubapec.it/", Order=0)]
        [XmlElementAttribute("return", Form=XmlSchemaForm.Unqualified)]
        public retriveCredentialReturn @return;
    }
}
