/*
 * Declares the SOAP contract of the bookstore service and a client proxy for it. The interface
 * fixes each operation's action name and its XML serialization, and the message classes wrap the
 * request and reply bodies of the two reset-password operations. The client class forwards every
 * call to a channel it gets from ClientBase, and each result comes back as a DataTable, an int, a
 * bool or nothing. The reset-password calls take an extra step: a public overload packs its
 * arguments into a request message, calls the explicit interface method, and unpacks the bool from
 * the reply message.
 */
namespace EBooksReader.EReaderService {
    using System.Data;
    
    
    /// <summary>
    /// ConfigurationName ties this contract to the configuration endpoint entries whose contract
    /// attribute has the same name. The client constructors that take no binding look their
    /// endpoint up by it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="EReaderService.BookReaderWebServiceSoap")]
    public interface BookReaderWebServiceSoap {
        
        /// <summary>
        /// The service dispatches on the Action value, so a method here can be renamed only while
        /// its attribute keeps that value. XmlSerializerFormat makes the message bodies use
        /// XmlSerializer instead of the data contract serializer.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Authenticate", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable Authenticate(string userName, string password);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBooks", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable GetBooks(int customerID, string bookName, int pageSize, int pageNo);
        
        /// <summary>
        /// The C# name differs from the action: this method sends
        /// SendEmailResetPasswordMultiLanguage. Its request and reply are the message classes below
        /// rather than plain parameters and a return value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendEmailResetPasswordMultiLanguage", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        EBooksReader.EReaderService.SendEmailResetPasswordMultiLanguage1 SendEmailResetPassword(EBooksReader.EReaderService.SendEmailResetPasswordMultiLanguage request);
        
        /// <summary>
        /// The 1 suffix keeps the C# name apart from the method above. The action this method sends
        /// is SendEmailResetPasswordArabicLanguage, and its request carries only an email.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendEmailResetPasswordArabicLanguage", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        EBooksReader.EReaderService.SendEmailResetPasswordArabicLanguage1 SendEmailResetPassword1(EBooksReader.EReaderService.SendEmailResetPasswordArabicLanguage request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ResetPassword", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int ResetPassword(string email, string newPassword, string oldPassword, string confirmPassword);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InsertDownload", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void InsertDownload(int intCustomerId, int intProductId, string Email, string Password);
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="SendEmailResetPasswordMultiLanguage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendEmailResetPasswordMultiLanguage {
        
        /// <summary>
        /// IsWrapped with WrapperName puts these members inside one
        /// SendEmailResetPasswordMultiLanguage element in the given namespace. Order fixes their
        /// sequence in it: email first, then Language.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string email;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Language;
        
        public SendEmailResetPasswordMultiLanguage() {
        }
        
        public SendEmailResetPasswordMultiLanguage(string email, string Language) {
            this.email = email;
            this.Language = Language;
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="SendEmailResetPasswordMultiLanguageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendEmailResetPasswordMultiLanguage1 {

        /// <summary>
        /// This is the reply's single body member, and its element name is what the reply body is
        /// matched against.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool SendEmailResetPasswordMultiLanguageResult;

        public SendEmailResetPasswordMultiLanguage1() {
        }

        public SendEmailResetPasswordMultiLanguage1(bool SendEmailResetPasswordMultiLanguageResult) {
            this.SendEmailResetPasswordMultiLanguageResult = SendEmailResetPasswordMultiLanguageResult;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="SendEmailResetPasswordArabicLanguage", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendEmailResetPasswordArabicLanguage {
        
        /// <summary>
        /// Unlike the multi-language request, this one has no Language member; email is its only
        /// body element.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string email;
        
        public SendEmailResetPasswordArabicLanguage() {
        }
        
        public SendEmailResetPasswordArabicLanguage(string email) {
            this.email = email;
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="SendEmailResetPasswordArabicLanguageResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendEmailResetPasswordArabicLanguage1 {

        /// <summary>
        /// The bool result of the Arabic-language reset, unpacked by
        /// SendEmailResetPassword1(string).
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public bool SendEmailResetPasswordArabicLanguageResult;

        public SendEmailResetPasswordArabicLanguage1() {
        }

        public SendEmailResetPasswordArabicLanguage1(bool SendEmailResetPasswordArabicLanguageResult) {
            this.SendEmailResetPasswordArabicLanguageResult = SendEmailResetPasswordArabicLanguageResult;
        }
    }
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BookReaderWebServiceSoapClient : System.ServiceModel.ClientBase<EBooksReader.EReaderService.BookReaderWebServiceSoap>, EBooksReader.EReaderService.BookReaderWebServiceSoap {
        
        /// <summary>
        /// Takes binding and address from the one configured endpoint for this contract. If no
        /// endpoint, or more than one, is configured, construction throws.
        /// </summary>
        public BookReaderWebServiceSoapClient() {
        }
        
        public BookReaderWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// The given address replaces the configured one, while the named endpoint still supplies
        /// the binding.
        /// </summary>
        public BookReaderWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BookReaderWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Builds the client from code alone, with no configuration entry needed.
        /// </summary>
        public BookReaderWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataTable Authenticate(string userName, string password) {
            // base.Channel opens the channel on first use. Once a call faults the channel, later
            // calls on the same client throw, so a new client is needed.
            return base.Channel.Authenticate(userName, password);
        }
        
        public System.Data.DataTable GetBooks(int customerID, string bookName, int pageSize, int pageNo) {
            return base.Channel.GetBooks(customerID, bookName, pageSize, pageNo);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EBooksReader.EReaderService.SendEmailResetPasswordMultiLanguage1 EBooksReader.EReaderService.BookReaderWebServiceSoap.SendEmailResetPassword(EBooksReader.EReaderService.SendEmailResetPasswordMultiLanguage request) {
            return base.Channel.SendEmailResetPassword(request);
        }
        
        public bool SendEmailResetPassword(string email, string Language) {
            EBooksReader.EReaderService.SendEmailResetPasswordMultiLanguage inValue = new EBooksReader.EReaderService.SendEmailResetPasswordMultiLanguage();
            inValue.email = email;
            inValue.Language = Language;
            // The cast to the interface routes the call to the explicit method above instead of
            // back into this overload.
            EBooksReader.EReaderService.SendEmailResetPasswordMultiLanguage1 retVal = ((EBooksReader.EReaderService.BookReaderWebServiceSoap)(this)).SendEmailResetPassword(inValue);
            return retVal.SendEmailResetPasswordMultiLanguageResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        EBooksReader.EReaderService.SendEmailResetPasswordArabicLanguage1 EBooksReader.EReaderService.BookReaderWebServiceSoap.SendEmailResetPassword1(EBooksReader.EReaderService.SendEmailResetPasswordArabicLanguage request) {
            return base.Channel.SendEmailResetPassword1(request);
        }
        
        /// <summary>
        /// Same packing as SendEmailResetPassword(string, string), but with only the email field
        /// set.
        /// </summary>
        public bool SendEmailResetPassword1(string email) {
            EBooksReader.EReaderService.SendEmailResetPasswordArabicLanguage inValue = new EBooksReader.EReaderService.SendEmailResetPasswordArabicLanguage();
            inValue.email = email;
            EBooksReader.EReaderService.SendEmailResetPasswordArabicLanguage1 retVal = ((EBooksReader.EReaderService.BookReaderWebServiceSoap)(this)).SendEmailResetPassword1(inValue);
            return retVal.SendEmailResetPasswordArabicLanguageResult;
        }
        
        public int ResetPassword(string email, string newPassword, string oldPassword, string confirmPassword) {
            // The order is email, new, old, confirm. Each value goes out as a named element, so
            // swapping two string arguments at a call site still compiles but sends them under the
            // wrong names.
            return base.Channel.ResetPassword(email, newPassword, oldPassword, confirmPassword);
        }
        
        public void InsertDownload(int intCustomerId, int intProductId, string Email, string Password) {
            // Returns nothing, but the operation is not one-way, so the call waits for the
            // service's reply and a service fault throws here.
            base.Channel.InsertDownload(intCustomerId, intProductId, Email, Password);
        }
    }
}
