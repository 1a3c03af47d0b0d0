namespace DxAppMobile.Translator.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DxAppMobile.Translator.Resources.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            set { resourceCulture = value; }
        }
        
        internal static string admission {
            get;
        }
        
        internal static string btn_appointment {
            get;
        }
        
        internal static string btn_back {
            get;
        }
        
        internal static string btn_capture {
            get;
        }
        
        internal static string btn_curr_patient {
            get;
        }
        
        internal static string btn_deco {
            get;
        }
        
        internal static string btn_dicta {
            get;
        }
        
        internal static string btn_ident_patient {
            get;
        }
        
        internal static string btn_login {
            get;
        }
        
        internal static string btn_photo {
            get;
        }
        
        internal static string btn_play {
            get;
        }
        
        internal static string btn_pref {
            get;
        }
        
        internal static string btn_quest {
            get;
        }
        
        internal static string btn_rec {
            get;
        }
        
        internal static string btn_save {
            get;
        }
        
        internal static string btn_scan {
            get;
        }
        
        internal static string btn_search {
            get;
        }
        
        internal static string btn_sent {
            get;
        }
        
        internal static string btn_show_patients {
            get;
        }
        
        internal static string btn_stop {
            get;
        }
        
        internal static string btn_test {
            get;
        }
        
        internal static string cad {
            get;
        }
        
        internal static string const_ {
            get;
        }
        
        internal static string copyright {
            get;
        }
        
        internal static string curr_patient {
            get;
        }
        
        internal static string error_authentication {
            get;
        }
        
        internal static string error_connection {
            get;
        }
        
        internal static string error_server {
            get;
        }
        
        internal static string infotest_fail {
            get;
        }
        
        internal static string infotest_success {
            get;
        }
        
        internal static string kindletter {
            get;
        }
        
        internal static string levelletter {
            get;
        }
        
        internal static string login {
            get;
        }
        
        internal static string mdpfail {
            get;
        }
        
        internal static string msg {
            get;
        }
        
        internal static string msg_appointment_empty {
            get;
        }
        
        internal static string msg_current_patient {
            get;
        }
        
        internal static string msg_dicta_without_nda {
            get;
        }
        
        internal static string msg_e {
            get;
        }
        
        internal static string msg_i {
            get;
        }
        
        internal static string msg_kind_letters_null {
            get;
        }
        
        internal static string msg_no_list_patient {
            get;
        }
        
        internal static string msg_no_patient_current {
            get;
        }
        
        internal static string msg_nothing_dicta {
            get;
        }
        
        internal static string msg_patient_unknow {
            get;
        }
        
        internal static string msg_patient_unknow_id {
            get;
        }
        
        internal static string msg_patient_unknow_nip {
            get;
        }
        
        internal static string msg_s {
            get;
        }
        
        internal static string msg_version_webapi {
            get;
        }
        
        internal static string msg_w {
            get;
        }
        
        internal static string nbdicta {
            get;
        }
        
        internal static string networkinfo_flymode {
            get;
        }
        
        internal static string networkinfo_notavailable {
            get;
        }
        
        internal static string networkinfo_title {
            get;
        }
        
        internal static string nip {
            get;
        }
        
        internal static string no_urgent {
            get;
        }
        
        internal static string pwd {
            get;
        }
        
        internal static string refresh {
            get;
        }
        
        internal static string send_fail {
            get;
        }
        
        internal static string send_sucess {
            get;
        }
        
        internal static string setting_modified {
            get;
        }
        
        internal static string setting_not_modified {
            get;
        }
        
        internal static string submit {
            get;
        }
        
        internal static string title {
            get;
        }
        
        internal static string title_dictaPatient {
            get;
        }
        
        internal static string title_identifyPatient {
            get;
        }
        
        internal static string title_listDicta {
            get;
        }
        
        internal static string title_listPatients {
            get;
        }
        
        internal static string title_menuPatient {
            get;
        }
        
        internal static string title_photoPatient {
            get;
        }
        
        internal static string title_posteDeTraitement {
            get;
        }
        
        internal static string urgent {
            get;
        }
    }
}
