namespace TalneRen.ArubaSignService
{
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ArubaSignServiceClient : System.ServiceModel.ClientBase<TalneRen.ArubaSignService.ArubaSignService>, TalneRen.ArubaSignService.ArubaSignService
    {
        
        public ArubaSignServiceClient()
        {
        }
        
        public ArubaSignServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public ArubaSignServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ArubaSignServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ArubaSignServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.getVersionResponse TalneRen.ArubaSignService.ArubaSignService.getVersion(TalneRen.ArubaSignService.getVersionRequest request)
        {
            return base.Channel.getVersion(request);
        }
        
        public string getVersion()
        {
            TalneRen.ArubaSignService.getVersionRequest inValue = new TalneRen.ArubaSignService.getVersionRequest();
            TalneRen.ArubaSignService.getVersionResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).getVersion(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.pingResponse TalneRen.ArubaSignService.ArubaSignService.ping(TalneRen.ArubaSignService.pingRequest request)
        {
            return base.Channel.ping(request);
        }
        
        public string ping()
        {
            TalneRen.ArubaSignService.pingRequest inValue = new TalneRen.ArubaSignService.pingRequest();
            TalneRen.ArubaSignService.pingResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).ping(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.pkcs7signV2Response TalneRen.ArubaSignService.ArubaSignService.pkcs7signV2(TalneRen.ArubaSignService.pkcs7signV2Request request)
        {
            return base.Channel.pkcs7signV2(request);
        }
        
        public TalneRen.ArubaSignService.signReturnV2 pkcs7signV2(TalneRen.ArubaSignService.signRequestV2 SignRequestV2, bool detached, bool returnder)
        {
            TalneRen.ArubaSignService.pkcs7signV2Request inValue = new TalneRen.ArubaSignService.pkcs7signV2Request();
            inValue.SignRequestV2 = SignRequestV2;
            inValue.detached = detached;
            inValue.returnder = returnder;
            TalneRen.ArubaSignService.pkcs7signV2Response retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).pkcs7signV2(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.tsdResponse TalneRen.ArubaSignService.ArubaSignService.tsd(TalneRen.ArubaSignService.tsdRequest request)
        {
            return base.Channel.tsd(request);
        }
        
        public TalneRen.ArubaSignService.markReturn tsd(TalneRen.ArubaSignService.MarkRequest MarkRequest)
        {
            TalneRen.ArubaSignService.tsdRequest inValue = new TalneRen.ArubaSignService.tsdRequest();
            inValue.MarkRequest = MarkRequest;
            TalneRen.ArubaSignService.tsdResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).tsd(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.m7mResponse TalneRen.ArubaSignService.ArubaSignService.m7m(TalneRen.ArubaSignService.m7mRequest request)
        {
            return base.Channel.m7m(request);
        }
        
        public TalneRen.ArubaSignService.markReturn m7m(TalneRen.ArubaSignService.MarkRequest MarkRequest)
        {
            TalneRen.ArubaSignService.m7mRequest inValue = new TalneRen.ArubaSignService.m7mRequest();
            inValue.MarkRequest = MarkRequest;
            TalneRen.ArubaSignService.m7mResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).m7m(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.listCertResponse TalneRen.ArubaSignService.ArubaSignService.listCert(TalneRen.ArubaSignService.listCertRequest request)
        {
            return base.Channel.listCert(request);
        }
        
        public TalneRen.ArubaSignService.userCertList listCert(TalneRen.ArubaSignService.auth Identity)
        {
            TalneRen.ArubaSignService.listCertRequest inValue = new TalneRen.ArubaSignService.listCertRequest();
            inValue.Identity = Identity;
            TalneRen.ArubaSignService.listCertResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).listCert(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.opensessionResponse TalneRen.ArubaSignService.ArubaSignService.opensession(TalneRen.ArubaSignService.opensessionRequest request)
        {
            return base.Channel.opensession(request);
        }
        
        public string opensession(TalneRen.ArubaSignService.auth Identity)
        {
            TalneRen.ArubaSignService.opensessionRequest inValue = new TalneRen.ArubaSignService.opensessionRequest();
            inValue.Identity = Identity;
            TalneRen.ArubaSignService.opensessionResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).opensession(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.signhashResponse TalneRen.ArubaSignService.ArubaSignService.signhash(TalneRen.ArubaSignService.signhashRequest1 request)
        {
            return base.Channel.signhash(request);
        }
        
        public TalneRen.ArubaSignService.signHashReturn signhash(TalneRen.ArubaSignService.signHashRequest SignHashRequest)
        {
            TalneRen.ArubaSignService.signhashRequest1 inValue = new TalneRen.ArubaSignService.signhashRequest1();
            inValue.SignHashRequest = SignHashRequest;
            TalneRen.ArubaSignService.signhashResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).signhash(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.sendCredentialResponse TalneRen.ArubaSignService.ArubaSignService.sendCredential(TalneRen.ArubaSignService.sendCredentialRequest request)
        {
            return base.Channel.sendCredential(request);
        }
        
        public TalneRen.ArubaSignService.arssReturn sendCredential(TalneRen.ArubaSignService.auth Identity, TalneRen.ArubaSignService.credentialsType type)
        {
            TalneRen.ArubaSignService.sendCredentialRequest inValue = new TalneRen.ArubaSignService.sendCredentialRequest();
            inValue.Identity = Identity;
            inValue.type = type;
            TalneRen.ArubaSignService.sendCredentialResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).sendCredential(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.xmlsignatureResponse TalneRen.ArubaSignService.ArubaSignService.xmlsignature(TalneRen.ArubaSignService.xmlsignatureRequest request)
        {
            return base.Channel.xmlsignature(request);
        }
        
        public TalneRen.ArubaSignService.signReturnV2 xmlsignature(TalneRen.ArubaSignService.signRequestV2 SignRequestV2, TalneRen.ArubaSignService.xmlSignatureParameter parameter)
        {
            TalneRen.ArubaSignService.xmlsignatureRequest inValue = new TalneRen.ArubaSignService.xmlsignatureRequest();
            inValue.SignRequestV2 = SignRequestV2;
            inValue.parameter = parameter;
            TalneRen.ArubaSignService.xmlsignatureResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).xmlsignature(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.pdfsignatureV2Response TalneRen.ArubaSignService.ArubaSignService.pdfsignatureV2(TalneRen.ArubaSignService.pdfsignatureV2Request request)
        {
            return base.Channel.pdfsignatureV2(request);
        }
        
        public TalneRen.ArubaSignService.signReturnV2 pdfsignatureV2(TalneRen.ArubaSignService.signRequestV2 SignRequestV2, TalneRen.ArubaSignService.pdfSignApparence Apparence, TalneRen.ArubaSignService.pdfProfile pdfprofile, string password, TalneRen.ArubaSignService.dictionarySignedAttributes dict_signed_attributes)
        {
            TalneRen.ArubaSignService.pdfsignatureV2Request inValue = new TalneRen.ArubaSignService.pdfsignatureV2Request();
            inValue.SignRequestV2 = SignRequestV2;
            inValue.Apparence = Apparence;
            inValue.pdfprofile = pdfprofile;
            inValue.password = password;
            inValue.dict_signed_attributes = dict_signed_attributes;
            TalneRen.ArubaSignService.pdfsignatureV2Response retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).pdfsignatureV2(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.tsrResponse TalneRen.ArubaSignService.ArubaSignService.tsr(TalneRen.ArubaSignService.tsrRequest request)
        {
            return base.Channel.tsr(request);
        }
        
        public TalneRen.ArubaSignService.markReturn tsr(TalneRen.ArubaSignService.MarkRequest MarkRequest)
        {
            TalneRen.ArubaSignService.tsrRequest inValue = new TalneRen.ArubaSignService.tsrRequest();
            inValue.MarkRequest = MarkRequest;
            TalneRen.ArubaSignService.tsrResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).tsr(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.verifyOtpResponse TalneRen.ArubaSignService.ArubaSignService.verifyOtp(TalneRen.ArubaSignService.verifyOtpRequest request)
        {
            return base.Channel.verifyOtp(request);
        }
        
        public TalneRen.ArubaSignService.arssReturn verifyOtp(TalneRen.ArubaSignService.auth Identity)
        {
            TalneRen.ArubaSignService.verifyOtpRequest inValue = new TalneRen.ArubaSignService.verifyOtpRequest();
            inValue.Identity = Identity;
            TalneRen.ArubaSignService.verifyOtpResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).verifyOtp(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.pkcs7signResponse TalneRen.ArubaSignService.ArubaSignService.pkcs7sign(TalneRen.ArubaSignService.pkcs7signRequest request)
        {
            return base.Channel.pkcs7sign(request);
        }
        
        public TalneRen.ArubaSignService.signReturn pkcs7sign(TalneRen.ArubaSignService.signRequest SignRequest)
        {
            TalneRen.ArubaSignService.pkcs7signRequest inValue = new TalneRen.ArubaSignService.pkcs7signRequest();
            inValue.SignRequest = SignRequest;
            TalneRen.ArubaSignService.pkcs7signResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).pkcs7sign(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.pkcs7signhashResponse TalneRen.ArubaSignService.ArubaSignService.pkcs7signhash(TalneRen.ArubaSignService.pkcs7signhashRequest request)
        {
            return base.Channel.pkcs7signhash(request);
        }
        
        public TalneRen.ArubaSignService.signReturnV2 pkcs7signhash(TalneRen.ArubaSignService.signRequestV2 SignRequestV2, bool countersignature)
        {
            TalneRen.ArubaSignService.pkcs7signhashRequest inValue = new TalneRen.ArubaSignService.pkcs7signhashRequest();
            inValue.SignRequestV2 = SignRequestV2;
            inValue.countersignature = countersignature;
            TalneRen.ArubaSignService.pkcs7signhashResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).pkcs7signhash(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.listprocessResponse TalneRen.ArubaSignService.ArubaSignService.listprocess(TalneRen.ArubaSignService.listprocessRequest request)
        {
            return base.Channel.listprocess(request);
        }
        
        public string[] listprocess(TalneRen.ArubaSignService.auth Identity)
        {
            TalneRen.ArubaSignService.listprocessRequest inValue = new TalneRen.ArubaSignService.listprocessRequest();
            inValue.Identity = Identity;
            TalneRen.ArubaSignService.listprocessResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).listprocess(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.addpkcs7signResponse TalneRen.ArubaSignService.ArubaSignService.addpkcs7sign(TalneRen.ArubaSignService.addpkcs7signRequest request)
        {
            return base.Channel.addpkcs7sign(request);
        }
        
        public TalneRen.ArubaSignService.signReturnV2 addpkcs7sign(TalneRen.ArubaSignService.signRequestV2 SignRequestV2, bool detached)
        {
            TalneRen.ArubaSignService.addpkcs7signRequest inValue = new TalneRen.ArubaSignService.addpkcs7signRequest();
            inValue.SignRequestV2 = SignRequestV2;
            inValue.detached = detached;
            TalneRen.ArubaSignService.addpkcs7signResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).addpkcs7sign(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.pdfsignatureResponse TalneRen.ArubaSignService.ArubaSignService.pdfsignature(TalneRen.ArubaSignService.pdfsignatureRequest request)
        {
            return base.Channel.pdfsignature(request);
        }
        
        public TalneRen.ArubaSignService.signReturn pdfsignature(TalneRen.ArubaSignService.signRequest SignRequest, TalneRen.ArubaSignService.pdfSignApparence Apparence)
        {
            TalneRen.ArubaSignService.pdfsignatureRequest inValue = new TalneRen.ArubaSignService.pdfsignatureRequest();
            inValue.SignRequest = SignRequest;
            inValue.Apparence = Apparence;
            TalneRen.ArubaSignService.pdfsignatureResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).pdfsignature(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.closesessionResponse TalneRen.ArubaSignService.ArubaSignService.closesession(TalneRen.ArubaSignService.closesessionRequest request)
        {
            return base.Channel.closesession(request);
        }
        
        public string closesession(TalneRen.ArubaSignService.auth Identity, string sessionid)
        {
            TalneRen.ArubaSignService.closesessionRequest inValue = new TalneRen.ArubaSignService.closesessionRequest();
            inValue.Identity = Identity;
            inValue.sessionid = sessionid;
            TalneRen.ArubaSignService.closesessionResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).closesession(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.pdfsignatureV2_multipleResponse TalneRen.ArubaSignService.ArubaSignService.pdfsignatureV2_multiple(TalneRen.ArubaSignService.pdfsignatureV2_multipleRequest request)
        {
            return base.Channel.pdfsignatureV2_multiple(request);
        }
        
        public TalneRen.ArubaSignService.signReturnV2Multiple pdfsignatureV2_multiple(TalneRen.ArubaSignService.auth identity, TalneRen.ArubaSignService.signRequestV2[] SignRequestV2, TalneRen.ArubaSignService.pdfSignApparence Apparence, TalneRen.ArubaSignService.pdfProfile pdfprofile, TalneRen.ArubaSignService.dictionarySignedAttributes dict_signed_attributes)
        {
            TalneRen.ArubaSignService.pdfsignatureV2_multipleRequest inValue = new TalneRen.ArubaSignService.pdfsignatureV2_multipleRequest();
            inValue.identity = identity;
            inValue.SignRequestV2 = SignRequestV2;
            inValue.Apparence = Apparence;
            inValue.pdfprofile = pdfprofile;
            inValue.dict_signed_attributes = dict_signed_attributes;
            TalneRen.ArubaSignService.pdfsignatureV2_multipleResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).pdfsignatureV2_multiple(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.pkcs7signhash_multipleResponse TalneRen.ArubaSignService.ArubaSignService.pkcs7signhash_multiple(TalneRen.ArubaSignService.pkcs7signhash_multipleRequest request)
        {
            return base.Channel.pkcs7signhash_multiple(request);
        }
        
        public TalneRen.ArubaSignService.signReturnV2Multiple pkcs7signhash_multiple(TalneRen.ArubaSignService.auth identity, TalneRen.ArubaSignService.signRequestV2[] SignRequestV2, bool countersignature)
        {
            TalneRen.ArubaSignService.pkcs7signhash_multipleRequest inValue = new TalneRen.ArubaSignService.pkcs7signhash_multipleRequest();
            inValue.identity = identity;
            inValue.SignRequestV2 = SignRequestV2;
            inValue.countersignature = countersignature;
            TalneRen.ArubaSignService.pkcs7signhash_multipleResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).pkcs7signhash_multiple(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.xmlsignature_multipleResponse TalneRen.ArubaSignService.ArubaSignService.xmlsignature_multiple(TalneRen.ArubaSignService.xmlsignature_multipleRequest request)
        {
            return base.Channel.xmlsignature_multiple(request);
        }
        
        public TalneRen.ArubaSignService.signReturnV2Multiple xmlsignature_multiple(TalneRen.ArubaSignService.auth identity, TalneRen.ArubaSignService.signRequestV2[] SignRequestV2, TalneRen.ArubaSignService.xmlSignatureParameter parameter)
        {
            TalneRen.ArubaSignService.xmlsignature_multipleRequest inValue = new TalneRen.ArubaSignService.xmlsignature_multipleRequest();
            inValue.identity = identity;
            inValue.SignRequestV2 = SignRequestV2;
            inValue.parameter = parameter;
            TalneRen.ArubaSignService.xmlsignature_multipleResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).xmlsignature_multiple(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.pkcs7signV2_multipleResponse TalneRen.ArubaSignService.ArubaSignService.pkcs7signV2_multiple(TalneRen.ArubaSignService.pkcs7signV2_multipleRequest request)
        {
            return base.Channel.pkcs7signV2_multiple(request);
        }
        
        public TalneRen.ArubaSignService.signReturnV2Multiple pkcs7signV2_multiple(TalneRen.ArubaSignService.auth identity, TalneRen.ArubaSignService.signRequestV2[] SignRequestV2, bool detached)
        {
            TalneRen.ArubaSignService.pkcs7signV2_multipleRequest inValue = new TalneRen.ArubaSignService.pkcs7signV2_multipleRequest();
            inValue.identity = identity;
            inValue.SignRequestV2 = SignRequestV2;
            inValue.detached = detached;
            TalneRen.ArubaSignService.pkcs7signV2_multipleResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).pkcs7signV2_multiple(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TalneRen.ArubaSignService.retriveCredentialResponse TalneRen.ArubaSignService.ArubaSignService.retriveCredential(TalneRen.ArubaSignService.retriveCredentialRequest request)
        {
            return base.Channel.retriveCredential(request);
        }
        
        public TalneRen.ArubaSignService.retriveCredentialReturn retriveCredential(TalneRen.ArubaSignService.auth identity, TalneRen.ArubaSignService.credentialsType type)
        {
            TalneRen.ArubaSignService.retriveCredentialRequest inValue = new TalneRen.ArubaSignService.retriveCredentialRequest();
            inValue.identity = identity;
            inValue.type = type;
            TalneRen.ArubaSignService.retriveCredentialResponse retVal = ((TalneRen.ArubaSignService.ArubaSignService)(this)).retriveCredential(inValue);
            return retVal.@return;
        }
    }
}
