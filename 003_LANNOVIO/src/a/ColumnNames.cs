namespace a
{
    /// <summary>
    /// String table: each member gives back its own name.
    /// </summary>
    public class ColumnNames
    {
        public const string ADD_LOG_EXCEPTION = "ADD_LOG_EXCEPTION";
        public const string AltNumberFormat = "AltNumberFormat";
        public const string COMMAND = "COMMAND";
        public const string COMMAND_TABLE_QR_FIND_TABLE_ORDER = "COMMAND_TABLE_QR_FIND_TABLE_ORDER";
        public const string COMMAND_TABLE_QR_IVIEW_ORDER_PAYMENT = "COMMAND_TABLE_QR_IVIEW_ORDER_PAYMENT";
        public const string COMMAND_TABLE_QR_ORDER = "COMMAND_TABLE_QR_ORDER";
        public const string COMMAND_TABLE_QR_STAFF_CALL = "COMMAND_TABLE_QR_STAFF_CALL";
        public const string COMMAND_TABLE_QR_STAFF_CALLING = "COMMAND_TABLE_QR_STAFF_CALLING";
        public const string CONNECTION_EXCEPTION = "CONNECTION_EXCEPTION";
        public const string Column001 = "Column001";
        public const string Column002 = "Column002";
        public const string Column003 = "Column003";
        public const string Column004 = "Column004";
        public const string Column005 = "Column005";
        public const string Column006 = "Column006";
        public const string Column007 = "Column007";
        public const string Column008 = "Column008";
        public const string Column009 = "Column009";
        public const string Column010 = "Column010";
        public const string Column011 = "Column011";
        public const string Column012 = "Column012";
        public const string Column013 = "Column013";
        public const string Column014 = "Column014";
        public const string Column015 = "Column015";
        public const string Column016 = "Column016";
        public const string Column017 = "Column017";
        public const string Column018 = "Column018";
        public const string Column019 = "Column019";
        public const string Column020 = "Column020";
        public const string Column021 = "Column021";
        public const string Column022 = "Column022";
        public const string Column023 = "Column023";
        public const string Column024 = "Column024";
        public const string Column025 = "Column025";
        public const string Column026 = "Column026";
        public const string Column027 = "Column027";
        public const string Column028 = "Column028";
        public const string Column029 = "Column029";
        public const string Column030 = "Column030";
        public const string Column031 = "Column031";
        public const string Column032 = "Column032";
        public const string Column033 = "Column033";
        public const string Column034 = "Column034";
        public const string Column035 = "Column035";
        public const string Column036 = "Column036";
        public const string Column037 = "Column037";
        public const string Column038 = "Column038";
        public const string Column039 = "Column039";
        public const string Column040 = "Column040";
        public const string Column041 = "Column041";
        public const string Column042 = "Column042";
        public const string Column043 = "Column043";
        public const string Column044 = "Column044";
        public const string Column045 = "Column045";
        public const string Column046 = "Column046";
        public const string Column047 = "Column047";
        public const string Column048 = "Column048";
        public const string Column049 = "Column049";
        public const string Column050 = "Column050";
        public const string Column051 = "Column051";
        public const string Column052 = "Column052";
        public const string Column053 = "Column053";
        public const string Column054 = "Column054";
        public const string Column055 = "Column055";
        public const string Column056 = "Column056";
        public const string Column057 = "Column057";
        public const string Column058 = "Column058";
        public const string Column059 = "Column059";
        public const string Column060 = "Column060";
        public const string Column061 = "Column061";
        public const string Column062 = "Column062";
        public const string Column063 = "Column063";
        public const string Column064 = "Column064";
        public const string Column065 = "Column065";
        public const string Column066 = "Column066";
        public const string Column067 = "Column067";
        public const string Column068 = "Column068";
        public const string Column069 = "Column069";
        public const string Column070 = "Column070";
        public const string Column071 = "Column071";
        public const string Column072 = "Column072";
        public const string Column073 = "Column073";
        public const string Column074 = "Column074";
        public const string Column075 = "Column075";
        public const string Column076 = "Column076";
        public const string Column077 = "Column077";
        public const string Column078 = "Column078";
        public const string Column079 = "Column079";
        public const string Column080 = "Column080";
        public const string Column081 = "Column081";
        public const string Column082 = "Column082";
        public const string Column083 = "Column083";
        public const string Column084 = "Column084";
        public const string Column085 = "Column085";
        public const string Column086 = "Column086";
        public const string Column087 = "Column087";
        public const string Column088 = "Column088";
        public const string Column089 = "Column089";
        public const string Column090 = "Column090";
        public const string Column091 = "Column091";
        public const string Column092 = "Column092";
        public const string Column093 = "Column093";
        public const string Column094 = "Column094";
        public const string Column095 = "Column095";
        public const string Column096 = "Column096";
        public const string Column097 = "Column097";
        public const string Column098 = "Column098";
        public const string Column099 = "Column099";
        public const string Column100 = "Column100";
        public const string Column101 = "Column101";
        public const string Column102 = "Column102";
        public const string Column103 = "Column103";
        public const string Column104 = "Column104";
        public const string Column105 = "Column105";
        public const string Column106 = "Column106";
        public const string Column107 = "Column107";
        public const string Column108 = "Column108";
        public const string Column109 = "Column109";
        public const string Column110 = "Column110";
        public const string Column111 = "Column111";
        public const string Column112 = "Column112";
        public const string Column113 = "Column113";
        public const string Column114 = "Column114";
        public const string Column115 = "Column115";
        public const string Column116 = "Column116";
        public const string Column117 = "Column117";
        public const string Column118 = "Column118";
        public const string Column119 = "Column119";
        public const string Column120 = "Column120";
        public const string Column121 = "Column121";
        public const string Column122 = "Column122";
        public const string Column123 = "Column123";
        public const string Column124 = "Column124";
        public const string Column125 = "Column125";
        public const string Column126 = "Column126";
        public const string Column127 = "Column127";
        public const string Column128 = "Column128";
        public const string Column129 = "Column129";
        public const string Column130 = "Column130";
        public const string Column131 = "Column131";
        public const string Column132 = "Column132";
        public const string Column133 = "Column133";
        public const string Column134 = "Column134";
        public const string Column135 = "Column135";
        public const string Column136 = "Column136";
        public const string Column137 = "Column137";
        public const string Column138 = "Column138";
        public const string Column139 = "Column139";
        public const string Column140 = "Column140";
        public const string Column141 = "Column141";
        public const string Column142 = "Column142";
        public const string Column143 = "Column143";
        public const string Column144 = "Column144";
        public const string Column145 = "Column145";
        public const string Column146 = "Column146";
        public const string Column147 = "Column147";
        public const string Column148 = "Column148";
        public const string Column149 = "Column149";
        public const string Column150 = "Column150";
        public const string Column151 = "Column151";
        public const string Column152 = "Column152";
        public const string Column153 = "Column153";
        public const string Column154 = "Column154";
        public const string Column155 = "Column155";
        public const string Column156 = "Column156";
        public const string Column157 = "Column157";
        public const string Column158 = "Column158";
        public const string Column159 = "Column159";
        public const string Column160 = "Column160";
        public const string Column161 = "Column161";
        public const string Column162 = "Column162";
        public const string Column163 = "Column163";
        public const string Column164 = "Column164";
        public const string Column165 = "Column165";
        public const string Column166 = "Column166";
        public const string Column167 = "Column167";
        public const string Column168 = "Column168";
        public const string Column169 = "Column169";
        public const string Column170 = "Column170";
        public const string Column171 = "Column171";
        public const string Column172 = "Column172";
        public const string Column173 = "Column173";
        public const string Column174 = "Column174";
        public const string Column175 = "Column175";
        public const string Column176 = "Column176";
        public const string Column177 = "Column177";
        public const string Column178 = "Column178";
        public const string Column179 = "Column179";
        public const string Column180 = "Column180";
        public const string Column181 = "Column181";
        public const string Column182 = "Column182";
        public const string Column183 = "Column183";
        public const string Column184 = "Column184";
        public const string Column185 = "Column185";
        public const string Column186 = "Column186";
        public const string Column187 = "Column187";
        public const string Column188 = "Column188";
        public const string Column189 = "Column189";
        public const string Column190 = "Column190";
        public const string Column191 = "Column191";
        public const string Column192 = "Column192";
        public const string Column193 = "Column193";
        public const string Column194 = "Column194";
        public const string Column195 = "Column195";
        public const string Column196 = "Column196";
        public const string Column197 = "Column197";
        public const string Column198 = "Column198";
        public const string Column199 = "Column199";
        public const string Column200 = "Column200";
        public const string Column201 = "Column201";
        public const string Column202 = "Column202";
        public const string Column203 = "Column203";
        public const string Column204 = "Column204";
        public const string Column205 = "Column205";
        public const string Column206 = "Column206";
        public const string Column207 = "Column207";
        public const string Column208 = "Column208";
        public const string Column209 = "Column209";
        public const string Column210 = "Column210";
        public const string Column211 = "Column211";
        public const string Column212 = "Column212";
        public const string Column213 = "Column213";
        public const string Column214 = "Column214";
        public const string Column215 = "Column215";
        public const string Column216 = "Column216";
        public const string Column217 = "Column217";
        public const string Column218 = "Column218";
        public const string Column219 = "Column219";
        public const string Column220 = "Column220";
        public const string Column221 = "Column221";
        public const string Column222 = "Column222";
        public const string Column223 = "Column223";
        public const string Column224 = "Column224";
        public const string Column225 = "Column225";
        public const string Column226 = "Column226";
        public const string Column227 = "Column227";
        public const string Column228 = "Column228";
        public const string Column229 = "Column229";
        public const string Column230 = "Column230";
        public const string Column231 = "Column231";
        public const string Column232 = "Column232";
        public const string Column233 = "Column233";
        public const string Column234 = "Column234";
        public const string Column235 = "Column235";
        public const string Column236 = "Column236";
        public const string Column237 = "Column237";
        public const string Column238 = "Column238";
        public const string Column239 = "Column239";
        public const string Column240 = "Column240";
        public const string Column241 = "Column241";
        public const string Column242 = "Column242";
        public const string Column243 = "Column243";
        public const string Column244 = "Column244";
        public const string Column245 = "Column245";
        public const string Column246 = "Column246";
        public const string Column247 = "Column247";
        public const string Column248 = "Column248";
        public const string Column249 = "Column249";
        public const string Column250 = "Column250";
        public const string Column251 = "Column251";
        public const string Column252 = "Column252";
        public const string Column253 = "Column253";
        public const string Column254 = "Column254";
        public const string Column255 = "Column255";
        public const string Column256 = "Column256";
        public const string Column257 = "Column257";
        public const string Column258 = "Column258";
        public const string Column259 = "Column259";
        public const string Column260 = "Column260";
        public const string Column261 = "Column261";
        public const string Column262 = "Column262";
        public const string Column263 = "Column263";
        public const string Column264 = "Column264";
        public const string Column265 = "Column265";
        public const string Column266 = "Column266";
        public const string Column267 = "Column267";
        public const string Column268 = "Column268";
        public const string Column269 = "Column269";
        public const string Column270 = "Column270";
        public const string Column271 = "Column271";
        public const string Column272 = "Column272";
        public const string Column273 = "Column273";
        public const string Column274 = "Column274";
        public const string Column275 = "Column275";
        public const string Column276 = "Column276";
        public const string Column277 = "Column277";
        public const string Column278 = "Column278";
        public const string Column279 = "Column279";
        public const string Column280 = "Column280";
        public const string Column281 = "Column281";
        public const string Column282 = "Column282";
        public const string Column283 = "Column283";
        public const string Column284 = "Column284";
        public const string Column285 = "Column285";
        public const string Column286 = "Column286";
        public const string Column287 = "Column287";
        public const string Column288 = "Column288";
        public const string Column289 = "Column289";
        public const string Column290 = "Column290";
        public const string Column291 = "Column291";
        public const string Column292 = "Column292";
        public const string Column293 = "Column293";
        public const string Column294 = "Column294";
        public const string Column295 = "Column295";
        public const string EMPTY = "EMPTY";
        public const string EntryInsert = "EntryInsert";
        public const string FIREBIRD_COMMAND = "FIREBIRD_COMMAND";
        public const string FIREBIRD_CONN_STRING = "FIREBIRD_CONN_STRING";
        public const string FIREBIRD_DBTYPE = "FIREBIRD_DBTYPE";
        public const string FIREBIRD_ERROR = "FIREBIRD_ERROR";
        public const string FIREBIRD_EXCEPTION = "FIREBIRD_EXCEPTION";
        public const string FIREBIRD_PARM = "FIREBIRD_PARM";
        public const string FirstValue = "FirstValue";
        public const string FlagCommand = "FlagCommand";
        public const string FlagValue = "FlagValue";
        public const string GeometryInsert = "GeometryInsert";
        public const string InstallErrorFormat = "InstallErrorFormat";
        public const string JournalInsert = "JournalInsert";
        public const string LOG_DB = "LOG_DB";
        public const string LOG_MESSAGE = "LOG_MESSAGE";
        public const string LabelCleanup = "LabelCleanup";
        public const string LabelInsert = "LabelInsert";
        public const string LabelMatch = "LabelMatch";
        public const string LabelSelect = "LabelSelect";
        public const string ListEnd = "ListEnd";
        public const string MeasurementInsert = "MeasurementInsert";
        public const string MeasurementKey1 = "MeasurementKey1";
        public const string MeasurementKey2 = "MeasurementKey2";
        public const string MeasurementKey3 = "MeasurementKey3";
        public const string MeasurementSet001 = "MeasurementSet001";
        public const string MeasurementSet002 = "MeasurementSet002";
        public const string MeasurementSet003 = "MeasurementSet003";
        public const string MeasurementSet004 = "MeasurementSet004";
        public const string MeasurementSet005 = "MeasurementSet005";
        public const string MeasurementSet006 = "MeasurementSet006";
        public const string MeasurementSet007 = "MeasurementSet007";
        public const string MeasurementSet008 = "MeasurementSet008";
        public const string MeasurementSet009 = "MeasurementSet009";
        public const string MeasurementSet010 = "MeasurementSet010";
        public const string MeasurementSet011 = "MeasurementSet011";
        public const string MeasurementSet012 = "MeasurementSet012";
        public const string MeasurementSet013 = "MeasurementSet013";
        public const string MeasurementSet014 = "MeasurementSet014";
        public const string MeasurementSet015 = "MeasurementSet015";
        public const string MeasurementSet016 = "MeasurementSet016";
        public const string MeasurementSet017 = "MeasurementSet017";
        public const string MeasurementSet018 = "MeasurementSet018";
        public const string MeasurementSet019 = "MeasurementSet019";
        public const string MeasurementSet020 = "MeasurementSet020";
        public const string MeasurementSet021 = "MeasurementSet021";
        public const string MeasurementSet022 = "MeasurementSet022";
        public const string MeasurementSet023 = "MeasurementSet023";
        public const string MeasurementSet024 = "MeasurementSet024";
        public const string MeasurementSet025 = "MeasurementSet025";
        public const string MeasurementSet026 = "MeasurementSet026";
        public const string MeasurementSet027 = "MeasurementSet027";
        public const string MeasurementSet028 = "MeasurementSet028";
        public const string MeasurementSet029 = "MeasurementSet029";
        public const string MeasurementSet030 = "MeasurementSet030";
        public const string MeasurementSet031 = "MeasurementSet031";
        public const string MeasurementSet032 = "MeasurementSet032";
        public const string MeasurementSet033 = "MeasurementSet033";
        public const string MeasurementSet034 = "MeasurementSet034";
        public const string MeasurementSet035 = "MeasurementSet035";
        public const string MeasurementSet036 = "MeasurementSet036";
        public const string MeasurementSet037 = "MeasurementSet037";
        public const string MeasurementSet038 = "MeasurementSet038";
        public const string MeasurementSet039 = "MeasurementSet039";
        public const string MeasurementSet040 = "MeasurementSet040";
        public const string MeasurementSet041 = "MeasurementSet041";
        public const string MeasurementSet042 = "MeasurementSet042";
        public const string MeasurementSet043 = "MeasurementSet043";
        public const string MeasurementSet044 = "MeasurementSet044";
        public const string MeasurementSet045 = "MeasurementSet045";
        public const string MeasurementSet046 = "MeasurementSet046";
        public const string MeasurementSet047 = "MeasurementSet047";
        public const string MeasurementSet048 = "MeasurementSet048";
        public const string MeasurementSet049 = "MeasurementSet049";
        public const string MeasurementSet050 = "MeasurementSet050";
        public const string MeasurementSet051 = "MeasurementSet051";
        public const string MeasurementSet052 = "MeasurementSet052";
        public const string MeasurementSet053 = "MeasurementSet053";
        public const string MeasurementSet054 = "MeasurementSet054";
        public const string MeasurementSet055 = "MeasurementSet055";
        public const string MeasurementSet056 = "MeasurementSet056";
        public const string MeasurementSet057 = "MeasurementSet057";
        public const string MeasurementSet058 = "MeasurementSet058";
        public const string MeasurementSet059 = "MeasurementSet059";
        public const string MeasurementSet060 = "MeasurementSet060";
        public const string MeasurementSet061 = "MeasurementSet061";
        public const string MeasurementSet062 = "MeasurementSet062";
        public const string MeasurementSet063 = "MeasurementSet063";
        public const string MeasurementSet064 = "MeasurementSet064";
        public const string MeasurementSet065 = "MeasurementSet065";
        public const string MeasurementSet066 = "MeasurementSet066";
        public const string MeasurementSet067 = "MeasurementSet067";
        public const string MeasurementSet068 = "MeasurementSet068";
        public const string MeasurementSet069 = "MeasurementSet069";
        public const string MeasurementSet070 = "MeasurementSet070";
        public const string MeasurementSet071 = "MeasurementSet071";
        public const string MeasurementSet072 = "MeasurementSet072";
        public const string MeasurementSet073 = "MeasurementSet073";
        public const string MeasurementSet074 = "MeasurementSet074";
        public const string MeasurementSet075 = "MeasurementSet075";
        public const string MeasurementSet076 = "MeasurementSet076";
        public const string MeasurementSet077 = "MeasurementSet077";
        public const string MeasurementSet078 = "MeasurementSet078";
        public const string MeasurementSet079 = "MeasurementSet079";
        public const string MeasurementSet080 = "MeasurementSet080";
        public const string MeasurementSet081 = "MeasurementSet081";
        public const string MeasurementSet082 = "MeasurementSet082";
        public const string MeasurementSet083 = "MeasurementSet083";
        public const string MeasurementSet084 = "MeasurementSet084";
        public const string MeasurementSet085 = "MeasurementSet085";
        public const string MeasurementSet086 = "MeasurementSet086";
        public const string MeasurementSet087 = "MeasurementSet087";
        public const string MeasurementSet088 = "MeasurementSet088";
        public const string MeasurementSet089 = "MeasurementSet089";
        public const string MeasurementSet090 = "MeasurementSet090";
        public const string MeasurementSet091 = "MeasurementSet091";
        public const string MeasurementSet092 = "MeasurementSet092";
        public const string MeasurementSet093 = "MeasurementSet093";
        public const string MeasurementSet094 = "MeasurementSet094";
        public const string MeasurementSet095 = "MeasurementSet095";
        public const string MeasurementSet096 = "MeasurementSet096";
        public const string MeasurementSet097 = "MeasurementSet097";
        public const string MeasurementSet098 = "MeasurementSet098";
        public const string MeasurementSet099 = "MeasurementSet099";
        public const string MeasurementSet100 = "MeasurementSet100";
        public const string MeasurementSet101 = "MeasurementSet101";
        public const string MeasurementSet102 = "MeasurementSet102";
        public const string MeasurementSet103 = "MeasurementSet103";
        public const string MeasurementSet104 = "MeasurementSet104";
        public const string MeasurementSet105 = "MeasurementSet105";
        public const string MeasurementSet106 = "MeasurementSet106";
        public const string MeasurementSet107 = "MeasurementSet107";
        public const string MeasurementSet108 = "MeasurementSet108";
        public const string MeasurementSet109 = "MeasurementSet109";
        public const string MeasurementSet110 = "MeasurementSet110";
        public const string MeasurementSet111 = "MeasurementSet111";
        public const string MeasurementSet112 = "MeasurementSet112";
        public const string MeasurementSet113 = "MeasurementSet113";
        public const string MeasurementSet114 = "MeasurementSet114";
        public const string MeasurementSet115 = "MeasurementSet115";
        public const string MeasurementSet116 = "MeasurementSet116";
        public const string MeasurementSet117 = "MeasurementSet117";
        public const string MeasurementSet118 = "MeasurementSet118";
        public const string MeasurementSet119 = "MeasurementSet119";
        public const string MeasurementSet120 = "MeasurementSet120";
        public const string MeasurementSet121 = "MeasurementSet121";
        public const string MeasurementSet122 = "MeasurementSet122";
        public const string MeasurementUpdate = "MeasurementUpdate";
        public const string NextValue = "NextValue";
        public const string NumberFormat = "NumberFormat";
        public const string PaymentInsert = "PaymentInsert";
        public const string PlainValue = "PlainValue";
        public const string PreferencesCondition1 = "PreferencesCondition1";
        public const string PreferencesCondition2 = "PreferencesCondition2";
        public const string PreferencesCondition3 = "PreferencesCondition3";
        public const string PreferencesFirstValue = "PreferencesFirstValue";
        public const string PreferencesFollowUp = "PreferencesFollowUp";
        public const string PreferencesInsert = "PreferencesInsert";
        public const string PreferencesQuery = "PreferencesQuery";
        public const string PreferencesQueryLine1 = "PreferencesQueryLine1";
        public const string PreferencesQueryLine2 = "PreferencesQueryLine2";
        public const string PreferencesQueryLine3 = "PreferencesQueryLine3";
        public const string PreferencesQueryLine4 = "PreferencesQueryLine4";
        public const string PreferencesQueryLine5 = "PreferencesQueryLine5";
        public const string PreferencesQueryLine6 = "PreferencesQueryLine6";
        public const string PreferencesQueryLine7 = "PreferencesQueryLine7";
        public const string PreferencesQueryLine8 = "PreferencesQueryLine8";
        public const string PreferencesQueryLine9 = "PreferencesQueryLine9";
        public const string PreferencesStatusCondition = "PreferencesStatusCondition";
        public const string PreferencesUpdate = "PreferencesUpdate";
        public const string PreferencesUpdateCondition1 = "PreferencesUpdateCondition1";
        public const string PreferencesUpdateCondition2 = "PreferencesUpdateCondition2";
        public const string PreferencesUpdateCondition3 = "PreferencesUpdateCondition3";
        public const string PreferencesUpdateCondition4 = "PreferencesUpdateCondition4";
        public const string PreferencesUpdateDate = "PreferencesUpdateDate";
        public const string PreferencesUpdateLine = "PreferencesUpdateLine";
        public const string PreferencesValues = "PreferencesValues";
        public const string ReadingCleanup = "ReadingCleanup";
        public const string ReadingInsert = "ReadingInsert";
        public const string ReadingSelect = "ReadingSelect";
        public const string STRING_QUOTE = "STRING_QUOTE";
        public const string SelectTail = "SelectTail";
        public const string SettingsCleanup = "SettingsCleanup";
        public const string SettingsInsert = "SettingsInsert";
        public const string SettingsSelect = "SettingsSelect";
        public const string SnapshotInsert = "SnapshotInsert";
        public const string SourceMatch = "SourceMatch";
        public const string Status1 = "Status1";
        public const string Status2 = "Status2";
        public const string Status3 = "Status3";
        public const string Status4 = "Status4";
        public const string Status5 = "Status5";
        public const string TABLE_QR_EXCEPTION = "TABLE_QR_EXCEPTION";
        public const string TABLE_QR_EXCHANGE = "TABLE_QR_EXCHANGE";
        public const string TABLE_QR_ROUTING_KEY_PREFIX = "TABLE_QR_ROUTING_KEY_PREFIX";
        public const string TableQrId = "TableQrId";
        public const string TableQrInsert = "TableQrInsert";
        public const string TableQrIp = "TableQrIp";
        public const string TableQrPassword = "TableQrPassword";
        public const string TableQrUpdate = "TableQrUpdate";
        public const string TableQrUpdateEnd = "TableQrUpdateEnd";
        public const string TableQrUpdatePart1 = "TableQrUpdatePart1";
        public const string TableQrUpdatePart2 = "TableQrUpdatePart2";
        public const string TableQrUpdatePart3 = "TableQrUpdatePart3";
        public const string TableQrUpdatePart4 = "TableQrUpdatePart4";
        public const string ValueEnd = "ValueEnd";
        public const string ValueInsert = "ValueInsert";
        public const string ValueSelect = "ValueSelect";
        public const string WhereClause = "WhereClause";
        public const string kr = "kr";
        public static string APP_CHECKUPDATE_END() { return "APP_CHECKUPDATE_END"; }
        public static string APP_CHECKUPDATE_START() { return "APP_CHECKUPDATE_START"; }
        public static string APP_CREATE_WEBREQUEST() { return "APP_CREATE_WEBREQUEST"; }
        public static string APP_EXCEPTION() { return "APP_EXCEPTION"; }
        public static string APP_STARTAPPS_END() { return "APP_STARTAPPS_END"; }
        public static string APP_STARTAPPS_LAUNCHED() { return "APP_STARTAPPS_LAUNCHED"; }
        public static string APP_STARTAPPS_START() { return "APP_STARTAPPS_START"; }
        public static string APP_UPDATE_BAT_1() { return "APP_UPDATE_BAT_1"; }
        public static string ActionA1() { return "ActionA1"; }
        public static string ActionA2() { return "ActionA2"; }
        public static string ActionA3() { return "ActionA3"; }
        public static string ActionA4() { return "ActionA4"; }
        public static string ActionA5() { return "ActionA5"; }
        public static string ActionB1() { return "ActionB1"; }
        public static string ActionB2() { return "ActionB2"; }
        public static string ActionB3() { return "ActionB3"; }
        public static string ActionB4() { return "ActionB4"; }
        public static string ActionB5() { return "ActionB5"; }
        public static string ActionB6() { return "ActionB6"; }
        public static string ActionB7() { return "ActionB7"; }
        public static string ActionB8() { return "ActionB8"; }
        public static string AllOperator() { return "AllOperator"; }
        public static string AmountFormat() { return "AmountFormat"; }
        public static string AnyOperator() { return "AnyOperator"; }
        public static string Barcode() { return "Barcode"; }
        public static string BaseCode() { return "BaseCode"; }
        public static string BizNo() { return "BizNo"; }
        public static string CHECK_FILE_OBJ_CNT() { return "CHECK_FILE_OBJ_CNT"; }
        public static string CTX_DL_DIFFERENCE_FILE() { return "CTX_DL_DIFFERENCE_FILE"; }
        public static string CancelFlag() { return "CancelFlag"; }
        public static string CardApprovalMissingMessage() { return "CardApprovalMissingMessage"; }
        public static string CardInFlagA() { return "CardInFlagA"; }
        public static string CardInFlagB() { return "CardInFlagB"; }
        public static string CardInFlagC() { return "CardInFlagC"; }
        public static string CardNoMask() { return "CardNoMask"; }
        public static string CashApprovalMissingMessage() { return "CashApprovalMissingMessage"; }
        public static string CashIcSignUpCommand() { return "CashIcSignUpCommand"; }
        public static string ChangedFileLogSuffix() { return "ChangedFileLogSuffix"; }
        public static string CodeFormat() { return "CodeFormat"; }
        public static string CodePrefix() { return "CodePrefix"; }
        public static string CodeSeparator() { return "CodeSeparator"; }
        public static string Command01() { return "Command01"; }
        public static string Command02() { return "Command02"; }
        public static string Command03() { return "Command03"; }
        public static string Command04() { return "Command04"; }
        public static string Command05() { return "Command05"; }
        public static string Command06() { return "Command06"; }
        public static string Command07() { return "Command07"; }
        public static string Command08() { return "Command08"; }
        public static string Command09() { return "Command09"; }
        public static string Command10() { return "Command10"; }
        public static string Command11() { return "Command11"; }
        public static string Command12() { return "Command12"; }
        public static string Command13() { return "Command13"; }
        public static string Command14() { return "Command14"; }
        public static string CommandKey() { return "CommandKey"; }
        public static string ConfigCommand() { return "ConfigCommand"; }
        public static string ConnKeyColumn() { return "ConnKeyColumn"; }
        public static string ConnectionErrorFormat() { return "ConnectionErrorFormat"; }
        public static string ConnectionTypeCode() { return "ConnectionTypeCode"; }
        public static string CopyDataErrorFormat() { return "CopyDataErrorFormat"; }
        public static string CornerCd() { return "CornerCd"; }
        public static string CornerNm() { return "CornerNm"; }
        public static string CouponCodeA() { return "CouponCodeA"; }
        public static string CouponCodeB() { return "CouponCodeB"; }
        public static string CouponCompanyA() { return "CouponCompanyA"; }
        public static string CouponCompanyB() { return "CouponCompanyB"; }
        public static string CrmCode() { return "CrmCode"; }
        public static string CrmDisabledMessage() { return "CrmDisabledMessage"; }
        public static string CrmInfoSeparator() { return "CrmInfoSeparator"; }
        public static string CrmSettingMissingMessage() { return "CrmSettingMissingMessage"; }
        public static string DATA_ACQUISITION_RETRY() { return "DATA_ACQUISITION_RETRY"; }
        public static string DATA_TYPE_1() { return "DATA_TYPE_1"; }
        public static string DATA_TYPE_2() { return "DATA_TYPE_2"; }
        public static string DIFFERENT_VERSION() { return "DIFFERENT_VERSION"; }
        public static string DL_END_MSG() { return "DL_END_MSG"; }
        public static string D_DL_FILE() { return "D_DL_FILE"; }
        public static string D_DL_FILE_END() { return "D_DL_FILE_END"; }
        public static string D_DL_FILE_INFO() { return "D_DL_FILE_INFO"; }
        public static string D_DL_FILE_PROGRESS() { return "D_DL_FILE_PROGRESS"; }
        public static string D_DL_FILE_START() { return "D_DL_FILE_START"; }
        public static string DataKey() { return "DataKey"; }
        public static string DateTimeFormat() { return "DateTimeFormat"; }
        public static string DefaultCardKey() { return "DefaultCardKey"; }
        public static string DefaultCode() { return "DefaultCode"; }
        public static string DefaultCorner() { return "DefaultCorner"; }
        public static string DefaultFlag() { return "DefaultFlag"; }
        public static string DefaultRoundingMode() { return "DefaultRoundingMode"; }
        public static string DefaultServiceCode() { return "DefaultServiceCode"; }
        public static string DefaultSetting() { return "DefaultSetting"; }
        public static string DefaultStatus() { return "DefaultStatus"; }
        public static string DefaultTerminalSection() { return "DefaultTerminalSection"; }
        public static string DeniedConnKey() { return "DeniedConnKey"; }
        public static string DetailOrderCancelEvent() { return "DetailOrderCancelEvent"; }
        public static string DetailOrderEvent() { return "DetailOrderEvent"; }
        public static string END_UPDATE() { return "END_UPDATE"; }
        public static string EXECUTED_NEW_VERSION() { return "EXECUTED_NEW_VERSION"; }
        public static string EXIST_UPDATE_APP() { return "EXIST_UPDATE_APP"; }
        public static string EXIST_VERSION_FILE() { return "EXIST_VERSION_FILE"; }
        public static string EasyPayApprovalMissingMessage() { return "EasyPayApprovalMissingMessage"; }
        public static string EmployeeCheckCommand() { return "EmployeeCheckCommand"; }
        public static string Empty() { return "Empty"; }
        public static string EmptyText() { return "EmptyText"; }
        public static string EmptyValue() { return "EmptyValue"; }
        public static string EnabledCommand() { return "EnabledCommand"; }
        public static string EnabledValue() { return "EnabledValue"; }
        public static string EntryInsertSql() { return "EntryInsertSql"; }
        public static string ErrorFormat() { return "ErrorFormat"; }
        public static string ErrorLogFormat() { return "ErrorLogFormat"; }
        public static string ExceptionMessage() { return "ExceptionMessage"; }
        public static string ExternalCodeA() { return "ExternalCodeA"; }
        public static string ExternalCodeB() { return "ExternalCodeB"; }
        public static string ExternalCodeDefault() { return "ExternalCodeDefault"; }
        public static string ExternalCodeKey() { return "ExternalCodeKey"; }
        public static string ExternalCodeOption() { return "ExternalCodeOption"; }
        public static string ExternalCodeTableSet() { return "ExternalCodeTableSet"; }
        public static string ExternalOrderKey() { return "ExternalOrderKey"; }
        public static string ExternalOrderNo() { return "ExternalOrderNo"; }
        public static string ExternalOrderSeq() { return "ExternalOrderSeq"; }
        public static string ExternalServiceKey() { return "ExternalServiceKey"; }
        public static string FILE_SLASH() { return "FILE_SLASH"; }
        public static string FORM_NAME() { return "FORM_NAME"; }
        public static string FUNC_DO_UPDATE() { return "FUNC_DO_UPDATE"; }
        public static string FUNC_LAUNCH_END() { return "FUNC_LAUNCH_END"; }
        public static string FUNC_LAUNCH_START() { return "FUNC_LAUNCH_START"; }
        public static string FailureValue() { return "FailureValue"; }
        public static string FieldSeparator() { return "FieldSeparator"; }
        public static string FirstSettingKey() { return "FirstSettingKey"; }
        public static string FirstSettingLabel() { return "FirstSettingLabel"; }
        public static string FlagDefault() { return "FlagDefault"; }
        public static string FlagOff() { return "FlagOff"; }
        public static string FlagPrimary() { return "FlagPrimary"; }
        public static string FloorNo() { return "FloorNo"; }
        public static string FourthSettingKey() { return "FourthSettingKey"; }
        public static string FourthSettingLabel() { return "FourthSettingLabel"; }
        public static string FullRequestCommand() { return "FullRequestCommand"; }
        public static string GeometryKind() { return "GeometryKind"; }
        public static string HASH_SEPARATOR() { return "HASH_SEPARATOR"; }
        public static string HTTPS_REQUEST() { return "HTTPS_REQUEST"; }
        public static string HashSeparator() { return "HashSeparator"; }
        public static string HttpServerProcessName() { return "HttpServerProcessName"; }
        public static string INI_FILE_PATH() { return "INI_FILE_PATH"; }
        public static string INI_KEY() { return "INI_KEY"; }
        public static string INI_KEY_CP() { return "INI_KEY_CP"; }
        public static string INI_KEY_NO() { return "INI_KEY_NO"; }
        public static string INI_KEY_ST() { return "INI_KEY_ST"; }
        public static string IdKindAlternate() { return "IdKindAlternate"; }
        public static string IdKindOther() { return "IdKindOther"; }
        public static string IdTypeAlternate() { return "IdTypeAlternate"; }
        public static string InactiveValue() { return "InactiveValue"; }
        public static string InquiryFlagA() { return "InquiryFlagA"; }
        public static string InquiryFlagB() { return "InquiryFlagB"; }
        public static string InquiryFlagC() { return "InquiryFlagC"; }
        public static string InquiryFlagD() { return "InquiryFlagD"; }
        public static string InsDt() { return "InsDt"; }
        public static string InvalidCrmCodeMessage() { return "InvalidCrmCodeMessage"; }
        public static string ItemInsertSql() { return "ItemInsertSql"; }
        public static string KeyColumn() { return "KeyColumn"; }
        public static string KioskActiveKey() { return "KioskActiveKey"; }
        public static string KioskUseFg() { return "KioskUseFg"; }
        public static string KtPluginType() { return "KtPluginType"; }
        public static string LOG_FILE_PATTERN() { return "LOG_FILE_PATTERN"; }
        public static string LclsCd() { return "LclsCd"; }
        public static string LineCodePrefix() { return "LineCodePrefix"; }
        public static string LineFlag() { return "LineFlag"; }
        public static string LineNoFormat() { return "LineNoFormat"; }
        public static string LockFg() { return "LockFg"; }
        public static string LogTopicPrefix() { return "LogTopicPrefix"; }
        public static string MAT_KEY_1() { return "MAT_KEY_1"; }
        public static string MAT_KEY_2() { return "MAT_KEY_2"; }
        public static string MAT_WORD() { return "MAT_WORD"; }
        public static string MMD_KEY() { return "MMD_KEY"; }
        public static string MMD_WORD() { return "MMD_WORD"; }
        public static string MODEL_KIND() { return "MODEL_KIND"; }
        public static string MaskFill() { return "MaskFill"; }
        public static string MaskFillLong() { return "MaskFillLong"; }
        public static string MaskTail() { return "MaskTail"; }
        public static string MasterTargetClslmcode() { return "MasterTargetClslmcode"; }
        public static string MasterTargetClsmmcode() { return "MasterTargetClsmmcode"; }
        public static string MasterTargetClssmcode() { return "MasterTargetClssmcode"; }
        public static string MasterTargetDcreasoncode() { return "MasterTargetDcreasoncode"; }
        public static string MasterTargetKitchenPrt() { return "MasterTargetKitchenPrt"; }
        public static string MasterTargetProds() { return "MasterTargetProds"; }
        public static string MasterTargetSdacdcode() { return "MasterTargetSdacdcode"; }
        public static string MasterTargetSdaclcode() { return "MasterTargetSdaclcode"; }
        public static string MasterTargetSdscdcode() { return "MasterTargetSdscdcode"; }
        public static string MasterTargetSdsclcode() { return "MasterTargetSdsclcode"; }
        public static string MasterTargetSdsgrcode() { return "MasterTargetSdsgrcode"; }
        public static string MasterTargetTable() { return "MasterTargetTable"; }
        public static string MasterTargetTuclscode() { return "MasterTargetTuclscode"; }
        public static string MasterTargetTukeycode() { return "MasterTargetTukeycode"; }
        public static string MasterTargetTukeycodeWithProd() { return "MasterTargetTukeycodeWithProd"; }
        public static string MatchMode() { return "MatchMode"; }
        public static string MclsCd() { return "MclsCd"; }
        public static string MeasurementKind() { return "MeasurementKind"; }
        public static string MediaCodeA() { return "MediaCodeA"; }
        public static string MediaCodeB() { return "MediaCodeB"; }
        public static string MediaCodeC() { return "MediaCodeC"; }
        public static string MediaCodeD() { return "MediaCodeD"; }
        public static string MediaCodeShared() { return "MediaCodeShared"; }
        public static string MessageUidKey() { return "MessageUidKey"; }
        public static string MsgUidKey() { return "MsgUidKey"; }
        public static string NG_SERVER_AUTHENTICATION() { return "NG_SERVER_AUTHENTICATION"; }
        public static string NON_EXIST_VERSION_FILE() { return "NON_EXIST_VERSION_FILE"; }
        public static string NameSeparator() { return "NameSeparator"; }
        public static string NewFileLogSuffix() { return "NewFileLogSuffix"; }
        public static string No() { return "No"; }
        public static string NoCheckValue() { return "NoCheckValue"; }
        public static string NoFlag() { return "NoFlag"; }
        public static string NoTableCd() { return "NoTableCd"; }
        public static string NotInUseFlag() { return "NotInUseFlag"; }
        public static string NullCallbackMessage() { return "NullCallbackMessage"; }
        public static string NullCallbackTopic() { return "NullCallbackTopic"; }
        public static string OnlinePgCompany() { return "OnlinePgCompany"; }
        public static string OnlinePgListCommand() { return "OnlinePgListCommand"; }
        public static string OptionOff() { return "OptionOff"; }
        public static string OptionSection() { return "OptionSection"; }
        public static string OrdMinQty() { return "OrdMinQty"; }
        public static string OrderDateFormat() { return "OrderDateFormat"; }
        public static string OrderErrorFormat() { return "OrderErrorFormat"; }
        public static string OrderErrorMessage() { return "OrderErrorMessage"; }
        public static string OrderFailedMessage() { return "OrderFailedMessage"; }
        public static string OrderNo() { return "OrderNo"; }
        public static string OrderRejectedMessage() { return "OrderRejectedMessage"; }
        public static string OrderRequestCode() { return "OrderRequestCode"; }
        public static string OrderSeqFormat() { return "OrderSeqFormat"; }
        public static string OwnServiceName() { return "OwnServiceName"; }
        public static string PB_2() { return "PB_2"; }
        public static string PB_3() { return "PB_3"; }
        public static string PB_4() { return "PB_4"; }
        public static string POST() { return "POST"; }
        public static string PageCountFormat() { return "PageCountFormat"; }
        public static string Parameter01() { return "Parameter01"; }
        public static string Parameter02() { return "Parameter02"; }
        public static string Parameter03() { return "Parameter03"; }
        public static string Parameter04() { return "Parameter04"; }
        public static string Parameter05() { return "Parameter05"; }
        public static string Parameter06() { return "Parameter06"; }
        public static string Parameter07() { return "Parameter07"; }
        public static string Parameter08() { return "Parameter08"; }
        public static string Parameter09() { return "Parameter09"; }
        public static string Parameter10() { return "Parameter10"; }
        public static string Parameter11() { return "Parameter11"; }
        public static string Parameter12() { return "Parameter12"; }
        public static string PathSeparator() { return "PathSeparator"; }
        public static string PayCompanyDirect() { return "PayCompanyDirect"; }
        public static string PayCompanyMapped() { return "PayCompanyMapped"; }
        public static string PayTypeSale() { return "PayTypeSale"; }
        public static string PaymentCard() { return "PaymentCard"; }
        public static string PaymentCash() { return "PaymentCash"; }
        public static string PaymentEasy() { return "PaymentEasy"; }
        public static string PendingMessagePrefix() { return "PendingMessagePrefix"; }
        public static string PendingMessagesFileName() { return "PendingMessagesFileName"; }
        public static string PointAccYn() { return "PointAccYn"; }
        public static string PointDisabled() { return "PointDisabled"; }
        public static string Pos20ListCommand() { return "Pos20ListCommand"; }
        public static string Pos20PayResultCommand() { return "Pos20PayResultCommand"; }
        public static string PosNo() { return "PosNo"; }
        public static string PosNoKey() { return "PosNoKey"; }
        public static string PosPathKey() { return "PosPathKey"; }
        public static string PosProcessName() { return "PosProcessName"; }
        public static string PosSection() { return "PosSection"; }
        public static string PosStartedFrame() { return "PosStartedFrame"; }
        public static string PosStartedMessage() { return "PosStartedMessage"; }
        public static string PosStartedTopic() { return "PosStartedTopic"; }
        public static string PriceFormat() { return "PriceFormat"; }
        public static string PriceType() { return "PriceType"; }
        public static string PrimaryExternalCode() { return "PrimaryExternalCode"; }
        public static string PrimaryFlag() { return "PrimaryFlag"; }
        public static string PrintOptionKey() { return "PrintOptionKey"; }
        public static string ProdCd() { return "ProdCd"; }
        public static string ProdNm() { return "ProdNm"; }
        public static string ProfileFileName() { return "ProfileFileName"; }
        public static string QADCTX_1() { return "QADCTX_1"; }
        public static string QADCTX_2() { return "QADCTX_2"; }
        public static string QueueWaitingMessage() { return "QueueWaitingMessage"; }
        public static string QueuedDataSeparator() { return "QueuedDataSeparator"; }
        public static string QueuedMessage() { return "QueuedMessage"; }
        public static string QueuedTargetPrefix() { return "QueuedTargetPrefix"; }
        public static string REQ_PARAMETER() { return "REQ_PARAMETER"; }
        public static string RES_OK() { return "RES_OK"; }
        public static string ReceiptCard() { return "ReceiptCard"; }
        public static string ReceiptCash() { return "ReceiptCash"; }
        public static string RecordInsertSql() { return "RecordInsertSql"; }
        public static string RemovedFlag() { return "RemovedFlag"; }
        public static string ReportInsertSql() { return "ReportInsertSql"; }
        public static string ResponseDirection() { return "ResponseDirection"; }
        public static string ResultCode1() { return "ResultCode1"; }
        public static string ResultCode10() { return "ResultCode10"; }
        public static string ResultCode11() { return "ResultCode11"; }
        public static string ResultCode12() { return "ResultCode12"; }
        public static string ResultCode13() { return "ResultCode13"; }
        public static string ResultCode2() { return "ResultCode2"; }
        public static string ResultCode3() { return "ResultCode3"; }
        public static string ResultCode4() { return "ResultCode4"; }
        public static string ResultCode5() { return "ResultCode5"; }
        public static string ResultCode6() { return "ResultCode6"; }
        public static string ResultCode7() { return "ResultCode7"; }
        public static string ResultCode8() { return "ResultCode8"; }
        public static string ResultCode9() { return "ResultCode9"; }
        public static string ResultCodeFormat() { return "ResultCodeFormat"; }
        public static string ResultInsertSql() { return "ResultInsertSql"; }
        public static string ResultMessage1() { return "ResultMessage1"; }
        public static string ResultMessage10() { return "ResultMessage10"; }
        public static string ResultMessage11() { return "ResultMessage11"; }
        public static string ResultMessage12() { return "ResultMessage12"; }
        public static string ResultMessage13() { return "ResultMessage13"; }
        public static string ResultMessage2() { return "ResultMessage2"; }
        public static string ResultMessage3() { return "ResultMessage3"; }
        public static string ResultMessage4() { return "ResultMessage4"; }
        public static string ResultMessage5() { return "ResultMessage5"; }
        public static string ResultMessage6() { return "ResultMessage6"; }
        public static string ResultMessage7() { return "ResultMessage7"; }
        public static string ResultMessage8() { return "ResultMessage8"; }
        public static string ResultMessage9() { return "ResultMessage9"; }
        public static string ReturnCountMismatchMessage() { return "ReturnCountMismatchMessage"; }
        public static string ReviewUrlMarker() { return "ReviewUrlMarker"; }
        public static string SAME_VERSION() { return "SAME_VERSION"; }
        public static string SELF_APP_NAME() { return "SELF_APP_NAME"; }
        public static string SERVER_RESPONSE() { return "SERVER_RESPONSE"; }
        public static string START_UPDATE() { return "START_UPDATE"; }
        public static string SaleAmountListCommand() { return "SaleAmountListCommand"; }
        public static string SaleCompleteCommand() { return "SaleCompleteCommand"; }
        public static string SaleUprc() { return "SaleUprc"; }
        public static string SclsCd() { return "SclsCd"; }
        public static string SdaCd() { return "SdaCd"; }
        public static string SdaClsCd() { return "SdaClsCd"; }
        public static string SdaClsNm() { return "SdaClsNm"; }
        public static string SdaNm() { return "SdaNm"; }
        public static string SdaOrderSeq() { return "SdaOrderSeq"; }
        public static string SdsCd() { return "SdsCd"; }
        public static string SdsClsCd() { return "SdsClsCd"; }
        public static string SdsClsNm() { return "SdsClsNm"; }
        public static string SdsGrpCd() { return "SdsGrpCd"; }
        public static string SdsGrpNm() { return "SdsGrpNm"; }
        public static string SdsMaxQty() { return "SdsMaxQty"; }
        public static string SdsNm() { return "SdsNm"; }
        public static string SdsOrderSeq() { return "SdsOrderSeq"; }
        public static string SdsProdUprc() { return "SdsProdUprc"; }
        public static string SecondSettingKey() { return "SecondSettingKey"; }
        public static string SecondSettingLabel() { return "SecondSettingLabel"; }
        public static string SecondaryExternalCode() { return "SecondaryExternalCode"; }
        public static string SecondaryFlag() { return "SecondaryFlag"; }
        public static string SendingMessagePrefix() { return "SendingMessagePrefix"; }
        public static string SendingTargetSeparator() { return "SendingTargetSeparator"; }
        public static string Separator() { return "Separator"; }
        public static string SequenceFormat() { return "SequenceFormat"; }
        public static string ServerAddress() { return "ServerAddress"; }
        public static string ServerToClient() { return "ServerToClient"; }
        public static string ServiceA() { return "ServiceA"; }
        public static string ServiceB() { return "ServiceB"; }
        public static string ServiceC() { return "ServiceC"; }
        public static string ServiceD() { return "ServiceD"; }
        public static string ServiceE() { return "ServiceE"; }
        public static string ServicePrefix1() { return "ServicePrefix1"; }
        public static string ServicePrefix2() { return "ServicePrefix2"; }
        public static string ServicePrefix3() { return "ServicePrefix3"; }
        public static string ServicePrefix4() { return "ServicePrefix4"; }
        public static string ServicePrefix5() { return "ServicePrefix5"; }
        public static string ServiceQr() { return "ServiceQr"; }
        public static string SetCode() { return "SetCode"; }
        public static string SharedTableCode() { return "SharedTableCode"; }
        public static string ShopCodeKey() { return "ShopCodeKey"; }
        public static string SideCode() { return "SideCode"; }
        public static string SideMenuYn() { return "SideMenuYn"; }
        public static string SignInCommand() { return "SignInCommand"; }
        public static string SkipCheckCommand() { return "SkipCheckCommand"; }
        public static string SnapshotKind() { return "SnapshotKind"; }
        public static string SoldOutYn() { return "SoldOutYn"; }
        public static string StampAccQty() { return "StampAccQty"; }
        public static string StampAccYn() { return "StampAccYn"; }
        public static string StandaloneKey() { return "StandaloneKey"; }
        public static string SuccessResultCode() { return "SuccessResultCode"; }
        public static string TEXT_JSON() { return "TEXT_JSON"; }
        public static string TEXT_JSON_UTF_8() { return "TEXT_JSON_UTF_8"; }
        public static string TableCd() { return "TableCd"; }
        public static string TableDefault() { return "TableDefault"; }
        public static string TableGrCd() { return "TableGrCd"; }
        public static string TableGrNm() { return "TableGrNm"; }
        public static string TableNameDefault() { return "TableNameDefault"; }
        public static string TableNameSeparator() { return "TableNameSeparator"; }
        public static string TableNm() { return "TableNm"; }
        public static string TableOrderService() { return "TableOrderService"; }
        public static string TableQrClearDefault() { return "TableQrClearDefault"; }
        public static string TableQrOrderDefault() { return "TableQrOrderDefault"; }
        public static string TableStateFg() { return "TableStateFg"; }
        public static string TargetSeparator() { return "TargetSeparator"; }
        public static string TaxYn() { return "TaxYn"; }
        public static string TerminalKey() { return "TerminalKey"; }
        public static string TerminalLogPrefix() { return "TerminalLogPrefix"; }
        public static string TerminalLogSuffix() { return "TerminalLogSuffix"; }
        public static string TerminalSectionPrefix() { return "TerminalSectionPrefix"; }
        public static string ThirdSettingKey() { return "ThirdSettingKey"; }
        public static string ThirdSettingLabel() { return "ThirdSettingLabel"; }
        public static string TimestampFormat() { return "TimestampFormat"; }
        public static string TranFlagCash() { return "TranFlagCash"; }
        public static string TranFlagEasypay() { return "TranFlagEasypay"; }
        public static string TranFlagExternal() { return "TranFlagExternal"; }
        public static string TranFlagExternalCard() { return "TranFlagExternalCard"; }
        public static string TranFlagOnline() { return "TranFlagOnline"; }
        public static string TransactionErrorFormat() { return "TransactionErrorFormat"; }
        public static string TuClsCd() { return "TuClsCd"; }
        public static string TuFg() { return "TuFg"; }
        public static string TuKeyCd() { return "TuKeyCd"; }
        public static string TuPage() { return "TuPage"; }
        public static string UPDATE_BAT_PATH() { return "UPDATE_BAT_PATH"; }
        public static string UPDATE_DIR() { return "UPDATE_DIR"; }
        public static string UnpaidAmountMessage() { return "UnpaidAmountMessage"; }
        public static string UpdDt() { return "UpdDt"; }
        public static string UseYn() { return "UseYn"; }
        public static string VERSION_CHECK_1() { return "VERSION_CHECK_1"; }
        public static string VERSION_CHECK_2() { return "VERSION_CHECK_2"; }
        public static string ValueColumn() { return "ValueColumn"; }
        public static string VanKindA() { return "VanKindA"; }
        public static string VanKindB() { return "VanKindB"; }
        public static string WINDOW_TITLE() { return "WINDOW_TITLE"; }
        public static string WindowNotFoundFormat() { return "WindowNotFoundFormat"; }
        public static string Yes() { return "Yes"; }
        public static string YesCode() { return "YesCode"; }
        public static string ZeroValue() { return "ZeroValue"; }
        public static string ems() { return "ems"; }
        public static string emt() { return "emt"; }
        public static string emx() { return "emx"; }
        public static string enb() { return "enb"; }
        public static string enc() { return "enc"; }
        public static string end() { return "end"; }
        public static string ene() { return "ene"; }
        public static string enf() { return "enf"; }
        public static string eng() { return "eng"; }
        public static string enh() { return "enh"; }
        public static string eni() { return "eni"; }
        public static string enj() { return "enj"; }
        public static string enk() { return "enk"; }
        public static string enl() { return "enl"; }
        public static string enm() { return "enm"; }
        public static string enn() { return "enn"; }
        public static string eno() { return "eno"; }
        public static string enp() { return "enp"; }
        public static string enq() { return "enq"; }
        public static string enr() { return "enr"; }
        public static string ens() { return "ens"; }
        public static string ent() { return "ent"; }
        public static string enu() { return "enu"; }
        public static string env() { return "env"; }
        public static string enw() { return "enw"; }
        public static string enx() { return "enx"; }
        public static string eny() { return "eny"; }
        public static string enz() { return "enz"; }
        public static string eoa() { return "eoa"; }
        public static string eob() { return "eob"; }
        public static string eoc() { return "eoc"; }
        public static string eod() { return "eod"; }
        public static string eoe() { return "eoe"; }
        public static string eof() { return "eof"; }
        public static string eog() { return "eog"; }
        public static string eoh() { return "eoh"; }
        public static string eoi() { return "eoi"; }
        public static string eoj() { return "eoj"; }
        public static string eok() { return "eok"; }
        public static string eol() { return "eol"; }
        public static string eom() { return "eom"; }
        public static string eon() { return "eon"; }
        public static string eoo() { return "eoo"; }
        public static string eop() { return "eop"; }
        public static string eoq() { return "eoq"; }
        public static string eou() { return "eou"; }
        public static string eow() { return "eow"; }
        public static string eoz() { return "eoz"; }
        public static string epa() { return "epa"; }
        public static string epf() { return "epf"; }
        public static string eph() { return "eph"; }
        public static string epi() { return "epi"; }
        public static string eqb() { return "eqb"; }
        public static string eqd() { return "eqd"; }
        public static string eqe() { return "eqe"; }
        public static string eqf() { return "eqf"; }
        public static string eqg() { return "eqg"; }
        public static string eqh() { return "eqh"; }
        public static string eqw() { return "eqw"; }
        public static string eqx() { return "eqx"; }
        public static string eqy() { return "eqy"; }
        public static string eqz() { return "eqz"; }
        public static string era() { return "era"; }
        public static string erb() { return "erb"; }
        public static string erc() { return "erc"; }
        public static string ere() { return "ere"; }
        public static string erf() { return "erf"; }
        public static string ese() { return "ese"; }
        public static string esf() { return "esf"; }
        public static string esg() { return "esg"; }
        public static string esh() { return "esh"; }
        public static string esi() { return "esi"; }
        public static string esj() { return "esj"; }
        public static string esk() { return "esk"; }
        public static string esl() { return "esl"; }
        public static string esm() { return "esm"; }
        public static string esn() { return "esn"; }
        public static string eso() { return "eso"; }
        public static string esp() { return "esp"; }
        public static string esq() { return "esq"; }
        public static string esr() { return "esr"; }
        public static string ess() { return "ess"; }
        public static string est() { return "est"; }
        public static string esu() { return "esu"; }
        public static string esv() { return "esv"; }
        public static string esw() { return "esw"; }
        public static string esx() { return "esx"; }
        public static string esy() { return "esy"; }
        public static string esz() { return "esz"; }
        public static string eta() { return "eta"; }
        public static string etb() { return "etb"; }
        public static string etc() { return "etc"; }
        public static string etd() { return "etd"; }
        public static string ete() { return "ete"; }
        public static string etf() { return "etf"; }
        public static string etg() { return "etg"; }
        public static string eth() { return "eth"; }
        public static string eti() { return "eti"; }
        public static string etj() { return "etj"; }
        public static string etk() { return "etk"; }
        public static string etl() { return "etl"; }
        public static string etm() { return "etm"; }
        public static string etn() { return "etn"; }
        public static string eto() { return "eto"; }
        public static string etp() { return "etp"; }
        public static string etq() { return "etq"; }
        public static string etr() { return "etr"; }
        public static string ets() { return "ets"; }
        public static string ett() { return "ett"; }
        public static string etu() { return "etu"; }
        public static string etv() { return "etv"; }
        public static string etw() { return "etw"; }
        public static string etx() { return "etx"; }
        public static string ety() { return "ety"; }
        public static string etz() { return "etz"; }
        public static string eua() { return "eua"; }
        public static string eub() { return "eub"; }
        public static string euc() { return "euc"; }
        public static string eud() { return "eud"; }
        public static string eue() { return "eue"; }
        public static string euf() { return "euf"; }
        public static string eug() { return "eug"; }
        public static string euh() { return "euh"; }
        public static string eui() { return "eui"; }
        public static string euj() { return "euj"; }
        public static string euk() { return "euk"; }
        public static string eul() { return "eul"; }
        public static string eum() { return "eum"; }
        public static string eun() { return "eun"; }
        public static string euo() { return "euo"; }
        public static string eup() { return "eup"; }
        public static string euq() { return "euq"; }
        public static string eur() { return "eur"; }
        public static string eus() { return "eus"; }
        public static string eut() { return "eut"; }
        public static string euu() { return "euu"; }
        public static string euv() { return "euv"; }
        public static string euw() { return "euw"; }
        public static string eux() { return "eux"; }
        public static string euy() { return "euy"; }
        public static string euz() { return "euz"; }
        public static string eva() { return "eva"; }
        public static string evb() { return "evb"; }
        public static string evc() { return "evc"; }
        public static string evd() { return "evd"; }
        public static string eve() { return "eve"; }
        public static string evf() { return "evf"; }
        public static string evg() { return "evg"; }
        public static string evh() { return "evh"; }
        public static string evi() { return "evi"; }
        public static string evj() { return "evj"; }
        public static string evk() { return "evk"; }
        public static string evl() { return "evl"; }
        public static string evm() { return "evm"; }
        public static string evn() { return "evn"; }
        public static string evo() { return "evo"; }
        public static string evp() { return "evp"; }
        public static string evq() { return "evq"; }
        public static string evr() { return "evr"; }
        public static string evs() { return "evs"; }
        public static string evt() { return "evt"; }
        public static string evu() { return "evu"; }
        public static string evv() { return "evv"; }
        public static string evw() { return "evw"; }
        public static string evx() { return "evx"; }
        public static string evy() { return "evy"; }
        public static string evz() { return "evz"; }
        public static string ewa() { return "ewa"; }
        public static string ewb() { return "ewb"; }
        public static string ewc() { return "ewc"; }
        public static string ewd() { return "ewd"; }
        public static string ewe() { return "ewe"; }
        public static string ewf() { return "ewf"; }
        public static string ewg() { return "ewg"; }
        public static string ewh() { return "ewh"; }
        public static string ewi() { return "ewi"; }
        public static string ewj() { return "ewj"; }
        public static string ewk() { return "ewk"; }
        public static string ewl() { return "ewl"; }
        public static string ewm() { return "ewm"; }
        public static string ewn() { return "ewn"; }
        public static string ewo() { return "ewo"; }
        public static string ewp() { return "ewp"; }
        public static string ewq() { return "ewq"; }
        public static string ewr() { return "ewr"; }
        public static string ews() { return "ews"; }
        public static string ewt() { return "ewt"; }
        public static string ewu() { return "ewu"; }
        public static string ewv() { return "ewv"; }
        public static string eww() { return "eww"; }
        public static string ewx() { return "ewx"; }
        public static string ewy() { return "ewy"; }
        public static string ewz() { return "ewz"; }
        public static string exa() { return "exa"; }
        public static string exb() { return "exb"; }
        public static string exc() { return "exc"; }
        public static string exd() { return "exd"; }
        public static string exe() { return "exe"; }
        public static string exf() { return "exf"; }
        public static string exg() { return "exg"; }
        public static string exh() { return "exh"; }
        public static string exi() { return "exi"; }
        public static string exj() { return "exj"; }
        public static string exk() { return "exk"; }
        public static string exl() { return "exl"; }
        public static string exm() { return "exm"; }
        public static string exn() { return "exn"; }
        public static string exo() { return "exo"; }
        public static string exp() { return "exp"; }
        public static string exq() { return "exq"; }
        public static string exr() { return "exr"; }
        public static string exs() { return "exs"; }
        public static string ext() { return "ext"; }
        public static string exu() { return "exu"; }
        public static string exv() { return "exv"; }
        public static string exw() { return "exw"; }
        public static string exx() { return "exx"; }
        public static string exy() { return "exy"; }
        public static string exz() { return "exz"; }
        public static string eya() { return "eya"; }
        public static string eyb() { return "eyb"; }
        public static string eyc() { return "eyc"; }
        public static string eyd() { return "eyd"; }
        public static string eye() { return "eye"; }
        public static string eyf() { return "eyf"; }
        public static string eyg() { return "eyg"; }
        public static string eyh() { return "eyh"; }
        public static string eyi() { return "eyi"; }
        public static string eyj() { return "eyj"; }
        public static string eyk() { return "eyk"; }
        public static string eyl() { return "eyl"; }
        public static string eym() { return "eym"; }
        public static string eyn() { return "eyn"; }
        public static string eyo() { return "eyo"; }
        public static string eyp() { return "eyp"; }
        public static string eyq() { return "eyq"; }
        public static string eyr() { return "eyr"; }
        public static string fat() { return "fat"; }
        public static string fau() { return "fau"; }
        public static string fav() { return "fav"; }
        public static string faw() { return "faw"; }
        public static string fax() { return "fax"; }
        public static string fay() { return "fay"; }
        public static string fba() { return "fba"; }
        public static string fbc() { return "fbc"; }
        public static string fbd() { return "fbd"; }
        public static string fbe() { return "fbe"; }
        public static string fbf() { return "fbf"; }
        public static string fbg() { return "fbg"; }
        public static string fbh() { return "fbh"; }
        public static string fbi() { return "fbi"; }
        public static string fbo() { return "fbo"; }
        public static string fbq() { return "fbq"; }
        public static string fbr() { return "fbr"; }
        public static string fbx() { return "fbx"; }
        public static string fcc() { return "fcc"; }
        public static string fce() { return "fce"; }
        public static string fcn() { return "fcn"; }
        public static string fco() { return "fco"; }
        public static string fct() { return "fct"; }
        public static string fcv() { return "fcv"; }
        public static string fcw() { return "fcw"; }
        public static string fcx() { return "fcx"; }
        public static string fda() { return "fda"; }
        public static string fdg() { return "fdg"; }
        public static string fdj() { return "fdj"; }
        public static string fdr() { return "fdr"; }
        public static string few() { return "few"; }
        public static string ffe() { return "ffe"; }
        public static string ffk() { return "ffk"; }
        public static string fgq() { return "fgq"; }
        public static string fgr() { return "fgr"; }
        public static string fgs() { return "fgs"; }
        public static string fgt() { return "fgt"; }
        public static string fgu() { return "fgu"; }
        public static string fgv() { return "fgv"; }
        public static string fgw() { return "fgw"; }
        public static string fgx() { return "fgx"; }
        public static string fgy() { return "fgy"; }
        public static string fgz() { return "fgz"; }
        public static string fhf() { return "fhf"; }
        public static string fhr() { return "fhr"; }
        public static string fhs() { return "fhs"; }
        public static string fhu() { return "fhu"; }
        public static string fhv() { return "fhv"; }
        public static string fhw() { return "fhw"; }
        public static string fhx() { return "fhx"; }
        public static string fhy() { return "fhy"; }
        public static string fhz() { return "fhz"; }
        public static string fia() { return "fia"; }
        public static string fib() { return "fib"; }
        public static string fic() { return "fic"; }
        public static string fid() { return "fid"; }
        public static string fie() { return "fie"; }
        public static string fif() { return "fif"; }
        public static string fig() { return "fig"; }
        public static string fih() { return "fih"; }
        public static string fii() { return "fii"; }
        public static string fij() { return "fij"; }
        public static string fik() { return "fik"; }
        public static string fil() { return "fil"; }
        public static string fim() { return "fim"; }
        public static string finetrs() { return "finetrs"; }
        public static string fit() { return "fit"; }
        public static string fjc() { return "fjc"; }
        public static string fjd() { return "fjd"; }
        public static string fje() { return "fje"; }
        public static string fjf() { return "fjf"; }
        public static string fjg() { return "fjg"; }
        public static string fjh() { return "fjh"; }
        public static string fji() { return "fji"; }
        public static string fjj() { return "fjj"; }
        public static string fjk() { return "fjk"; }
        public static string fjl() { return "fjl"; }
        public static string fjm() { return "fjm"; }
        public static string fjn() { return "fjn"; }
        public static string fjo() { return "fjo"; }
        public static string fjp() { return "fjp"; }
        public static string fjq() { return "fjq"; }
        public static string fjr() { return "fjr"; }
        public static string fjz() { return "fjz"; }
        public static string fka() { return "fka"; }
        public static string fkb() { return "fkb"; }
        public static string fkc() { return "fkc"; }
        public static string fkd() { return "fkd"; }
        public static string fke() { return "fke"; }
        public static string fkf() { return "fkf"; }
        public static string fkg() { return "fkg"; }
        public static string fkh() { return "fkh"; }
        public static string fki() { return "fki"; }
        public static string fkj() { return "fkj"; }
        public static string fkk() { return "fkk"; }
        public static string fkl() { return "fkl"; }
        public static string fkm() { return "fkm"; }
        public static string fkn() { return "fkn"; }
        public static string fmj() { return "fmj"; }
        public static string fmk() { return "fmk"; }
        public static string fml() { return "fml"; }
        public static string fmm() { return "fmm"; }
        public static string fmn() { return "fmn"; }
        public static string fmo() { return "fmo"; }
        public static string fmp() { return "fmp"; }
        public static string fmq() { return "fmq"; }
        public static string fmr() { return "fmr"; }
        public static string fms() { return "fms"; }
        public static string fmt() { return "fmt"; }
        public static string fmu() { return "fmu"; }
        public static string fmv() { return "fmv"; }
        public static string fmw() { return "fmw"; }
        public static string fmx() { return "fmx"; }
        public static string fmy() { return "fmy"; }
        public static string fmz() { return "fmz"; }
        public static string fna() { return "fna"; }
        public static string fnb() { return "fnb"; }
        public static string fnw() { return "fnw"; }
        public static string fnx() { return "fnx"; }
        public static string fny() { return "fny"; }
        public static string fnz() { return "fnz"; }
        public static string foa() { return "foa"; }
        public static string fob() { return "fob"; }
        public static string foc() { return "foc"; }
        public static string fod() { return "fod"; }
        public static string foe() { return "foe"; }
        public static string fom() { return "fom"; }
        public static string fon() { return "fon"; }
        public static string foo() { return "foo"; }
        public static string fop() { return "fop"; }
        public static string foq() { return "foq"; }
        public static string fos() { return "fos"; }
        public static string fot() { return "fot"; }
        public static string fou() { return "fou"; }
        public static string fov() { return "fov"; }
        public static string fow() { return "fow"; }
        public static string fox() { return "fox"; }
        public static string foy() { return "foy"; }
        public static string foz() { return "foz"; }
        public static string fpa() { return "fpa"; }
        public static string fpb() { return "fpb"; }
        public static string fpc() { return "fpc"; }
        public static string fpd() { return "fpd"; }
        public static string fpe() { return "fpe"; }
        public static string fpf() { return "fpf"; }
        public static string fpg() { return "fpg"; }
        public static string fph() { return "fph"; }
        public static string fpi() { return "fpi"; }
        public static string fpj() { return "fpj"; }
        public static string fpk() { return "fpk"; }
        public static string fpl() { return "fpl"; }
        public static string fpm() { return "fpm"; }
        public static string fpn() { return "fpn"; }
        public static string fpo() { return "fpo"; }
        public static string fpp() { return "fpp"; }
        public static string fpq() { return "fpq"; }
        public static string fpr() { return "fpr"; }
        public static string fps() { return "fps"; }
        public static string fpt() { return "fpt"; }
        public static string fpu() { return "fpu"; }
        public static string fpv() { return "fpv"; }
        public static string fpw() { return "fpw"; }
        public static string fpx() { return "fpx"; }
        public static string fpy() { return "fpy"; }
        public static string fpz() { return "fpz"; }
        public static string fqa() { return "fqa"; }
        public static string fqb() { return "fqb"; }
        public static string fqc() { return "fqc"; }
        public static string fqd() { return "fqd"; }
        public static string fqe() { return "fqe"; }
        public static string fqf() { return "fqf"; }
        public static string fqg() { return "fqg"; }
        public static string fqh() { return "fqh"; }
        public static string fqi() { return "fqi"; }
        public static string fqj() { return "fqj"; }
        public static string fqk() { return "fqk"; }
        public static string fql() { return "fql"; }
        public static string fqm() { return "fqm"; }
        public static string fqn() { return "fqn"; }
        public static string fqo() { return "fqo"; }
        public static string fqp() { return "fqp"; }
        public static string fqq() { return "fqq"; }
        public static string fqr() { return "fqr"; }
        public static string fqs() { return "fqs"; }
        public static string fqt() { return "fqt"; }
        public static string fqu() { return "fqu"; }
        public static string fqv() { return "fqv"; }
        public static string fqw() { return "fqw"; }
        public static string fqx() { return "fqx"; }
        public static string fqy() { return "fqy"; }
        public static string fqz() { return "fqz"; }
        public static string fra() { return "fra"; }
        public static string frb() { return "frb"; }
        public static string frc() { return "frc"; }
        public static string frd() { return "frd"; }
        public static string fre() { return "fre"; }
        public static string frf() { return "frf"; }
        public static string frg() { return "frg"; }
        public static string fsi() { return "fsi"; }
        public static string fsj() { return "fsj"; }
        public static string fsk() { return "fsk"; }
        public static string fsl() { return "fsl"; }
        public static string fsm() { return "fsm"; }
        public static string fsn() { return "fsn"; }
        public static string fso() { return "fso"; }
        public static string fsp() { return "fsp"; }
        public static string fsq() { return "fsq"; }
        public static string fsr() { return "fsr"; }
        public static string fss() { return "fss"; }
        public static string fst() { return "fst"; }
        public static string fsu() { return "fsu"; }
        public static string fsv() { return "fsv"; }
        public static string fsw() { return "fsw"; }
        public static string fsx() { return "fsx"; }
        public static string fsy() { return "fsy"; }
        public static string fsz() { return "fsz"; }
        public static string fta() { return "fta"; }
        public static string ftb() { return "ftb"; }
        public static string ftc() { return "ftc"; }
        public static string ftd() { return "ftd"; }
        public static string fte() { return "fte"; }
        public static string ftf() { return "ftf"; }
        public static string ftg() { return "ftg"; }
        public static string fth() { return "fth"; }
        public static string fti() { return "fti"; }
        public static string ftj() { return "ftj"; }
        public static string ftk() { return "ftk"; }
        public static string ftl() { return "ftl"; }
        public static string ftm() { return "ftm"; }
        public static string ftn() { return "ftn"; }
        public static string fto() { return "fto"; }
        public static string ftp() { return "ftp"; }
        public static string ftq() { return "ftq"; }
        public static string ftr() { return "ftr"; }
        public static string fts() { return "fts"; }
        public static string ftt() { return "ftt"; }
        public static string ftu() { return "ftu"; }
        public static string ftv() { return "ftv"; }
        public static string ftw() { return "ftw"; }
        public static string ftx() { return "ftx"; }
        public static string fty() { return "fty"; }
        public static string ftz() { return "ftz"; }
        public static string fua() { return "fua"; }
        public static string fub() { return "fub"; }
        public static string fuc() { return "fuc"; }
        public static string fud() { return "fud"; }
        public static string fue() { return "fue"; }
        public static string fuf() { return "fuf"; }
        public static string fug() { return "fug"; }
        public static string fuh() { return "fuh"; }
        public static string fui() { return "fui"; }
        public static string fuk() { return "fuk"; }
        public static string ful() { return "ful"; }
        public static string fum() { return "fum"; }
        public static string fun() { return "fun"; }
        public static string fuo() { return "fuo"; }
        public static string fuq() { return "fuq"; }
        public static string fur() { return "fur"; }
        public static string fus() { return "fus"; }
        public static string fut() { return "fut"; }
        public static string fuu() { return "fuu"; }
        public static string fuv() { return "fuv"; }
        public static string fuw() { return "fuw"; }
        public static string fux() { return "fux"; }
        public static string fuy() { return "fuy"; }
        public static string fuz() { return "fuz"; }
        public static string fva() { return "fva"; }
        public static string fvb() { return "fvb"; }
        public static string fvc() { return "fvc"; }
        public static string fvd() { return "fvd"; }
        public static string fve() { return "fve"; }
        public static string fvf() { return "fvf"; }
        public static string fvg() { return "fvg"; }
        public static string fvh() { return "fvh"; }
        public static string fvi() { return "fvi"; }
        public static string fvj() { return "fvj"; }
        public static string fvk() { return "fvk"; }
        public static string fvl() { return "fvl"; }
        public static string fvm() { return "fvm"; }
        public static string fvn() { return "fvn"; }
        public static string fvo() { return "fvo"; }
        public static string fvp() { return "fvp"; }
        public static string fvq() { return "fvq"; }
        public static string fvr() { return "fvr"; }
        public static string fvs() { return "fvs"; }
        public static string fvt() { return "fvt"; }
        public static string fvu() { return "fvu"; }
        public static string fvv() { return "fvv"; }
        public static string fvw() { return "fvw"; }
        public static string fvx() { return "fvx"; }
        public static string fvy() { return "fvy"; }
        public static string fvz() { return "fvz"; }
        public static string fwa() { return "fwa"; }
        public static string fwb() { return "fwb"; }
        public static string fwc() { return "fwc"; }
        public static string fwd() { return "fwd"; }
        public static string fwe() { return "fwe"; }
        public static string fwf() { return "fwf"; }
        public static string fwg() { return "fwg"; }
        public static string fwh() { return "fwh"; }
        public static string fwi() { return "fwi"; }
        public static string fwj() { return "fwj"; }
        public static string fwk() { return "fwk"; }
        public static string fwl() { return "fwl"; }
        public static string fwm() { return "fwm"; }
        public static string fwn() { return "fwn"; }
        public static string fwo() { return "fwo"; }
        public static string fwp() { return "fwp"; }
        public static string fwq() { return "fwq"; }
        public static string fwr() { return "fwr"; }
        public static string fws() { return "fws"; }
        public static string fwt() { return "fwt"; }
        public static string fwu() { return "fwu"; }
        public static string fwv() { return "fwv"; }
        public static string fww() { return "fww"; }
        public static string fwx() { return "fwx"; }
        public static string fwy() { return "fwy"; }
        public static string fwz() { return "fwz"; }
        public static string fxa() { return "fxa"; }
        public static string fxb() { return "fxb"; }
        public static string fxc() { return "fxc"; }
        public static string fxd() { return "fxd"; }
        public static string fxe() { return "fxe"; }
        public static string fxf() { return "fxf"; }
        public static string fxg() { return "fxg"; }
        public static string fxh() { return "fxh"; }
        public static string fxi() { return "fxi"; }
        public static string fxj() { return "fxj"; }
        public static string fxk() { return "fxk"; }
        public static string fxl() { return "fxl"; }
        public static string fxm() { return "fxm"; }
        public static string fxn() { return "fxn"; }
        public static string fxo() { return "fxo"; }
        public static string fxp() { return "fxp"; }
        public static string fxq() { return "fxq"; }
        public static string fxr() { return "fxr"; }
        public static string fxs() { return "fxs"; }
        public static string fxt() { return "fxt"; }
        public static string fxu() { return "fxu"; }
        public static string fxv() { return "fxv"; }
        public static string fxw() { return "fxw"; }
        public static string fxx() { return "fxx"; }
        public static string fxy() { return "fxy"; }
        public static string fxz() { return "fxz"; }
        public static string fya() { return "fya"; }
        public static string fyb() { return "fyb"; }
        public static string fyc() { return "fyc"; }
        public static string fyd() { return "fyd"; }
        public static string fye() { return "fye"; }
        public static string fyf() { return "fyf"; }
        public static string fyg() { return "fyg"; }
        public static string fyh() { return "fyh"; }
        public static string fyi() { return "fyi"; }
        public static string fyj() { return "fyj"; }
        public static string fyk() { return "fyk"; }
        public static string fyl() { return "fyl"; }
        public static string fym() { return "fym"; }
        public static string fyn() { return "fyn"; }
        public static string fyo() { return "fyo"; }
        public static string fyp() { return "fyp"; }
        public static string fyq() { return "fyq"; }
        public static string fyr() { return "fyr"; }
        public static string fys() { return "fys"; }
        public static string fyt() { return "fyt"; }
        public static string fyu() { return "fyu"; }
        public static string fyv() { return "fyv"; }
        public static string fyw() { return "fyw"; }
        public static string fyx() { return "fyx"; }
        public static string fyy() { return "fyy"; }
        public static string fyz() { return "fyz"; }
        public static string fza() { return "fza"; }
        public static string fzb() { return "fzb"; }
        public static string fzc() { return "fzc"; }
        public static string fzd() { return "fzd"; }
        public static string fze() { return "fze"; }
        public static string fzf() { return "fzf"; }
        public static string fzg() { return "fzg"; }
        public static string fzh() { return "fzh"; }
        public static string fzi() { return "fzi"; }
        public static string fzj() { return "fzj"; }
        public static string fzk() { return "fzk"; }
        public static string fzl() { return "fzl"; }
        public static string fzm() { return "fzm"; }
        public static string fzn() { return "fzn"; }
        public static string fzo() { return "fzo"; }
        public static string fzp() { return "fzp"; }
        public static string fzq() { return "fzq"; }
        public static string fzr() { return "fzr"; }
        public static string fzs() { return "fzs"; }
        public static string fzt() { return "fzt"; }
        public static string fzu() { return "fzu"; }
        public static string fzv() { return "fzv"; }
        public static string fzw() { return "fzw"; }
        public static string fzx() { return "fzx"; }
        public static string fzy() { return "fzy"; }
        public static string fzz() { return "fzz"; }
        public static string gaa() { return "gaa"; }
        public static string gab() { return "gab"; }
        public static string gac() { return "gac"; }
        public static string gad() { return "gad"; }
        public static string gae() { return "gae"; }
        public static string gaf() { return "gaf"; }
        public static string gag() { return "gag"; }
        public static string gah() { return "gah"; }
        public static string gai() { return "gai"; }
        public static string gaj() { return "gaj"; }
        public static string gak() { return "gak"; }
        public static string gal() { return "gal"; }
        public static string gam() { return "gam"; }
        public static string gan() { return "gan"; }
        public static string gao() { return "gao"; }
        public static string gap() { return "gap"; }
        public static string gaq() { return "gaq"; }
        public static string gar() { return "gar"; }
        public static string gas() { return "gas"; }
        public static string gat() { return "gat"; }
        public static string gau() { return "gau"; }
        public static string gav() { return "gav"; }
        public static string gaw() { return "gaw"; }
        public static string gax() { return "gax"; }
        public static string gay() { return "gay"; }
        public static string gaz() { return "gaz"; }
        public static string gba() { return "gba"; }
        public static string gbb() { return "gbb"; }
        public static string gbc() { return "gbc"; }
        public static string gbd() { return "gbd"; }
        public static string gbe() { return "gbe"; }
        public static string gbf() { return "gbf"; }
        public static string gbg() { return "gbg"; }
        public static string gbh() { return "gbh"; }
        public static string gbi() { return "gbi"; }
        public static string gbj() { return "gbj"; }
        public static string gbk() { return "gbk"; }
        public static string gbl() { return "gbl"; }
        public static string gbm() { return "gbm"; }
        public static string gbn() { return "gbn"; }
        public static string gbo() { return "gbo"; }
        public static string gbp() { return "gbp"; }
        public static string gbq() { return "gbq"; }
        public static string gbr() { return "gbr"; }
        public static string gbs() { return "gbs"; }
        public static string gbt() { return "gbt"; }
        public static string gbu() { return "gbu"; }
        public static string gbv() { return "gbv"; }
        public static string gbw() { return "gbw"; }
        public static string gbx() { return "gbx"; }
        public static string gby() { return "gby"; }
        public static string gbz() { return "gbz"; }
        public static string gca() { return "gca"; }
        public static string gcb() { return "gcb"; }
        public static string gcc() { return "gcc"; }
        public static string gcd() { return "gcd"; }
        public static string gce() { return "gce"; }
        public static string gcf() { return "gcf"; }
        public static string gcg() { return "gcg"; }
        public static string gch() { return "gch"; }
        public static string gci() { return "gci"; }
        public static string gcj() { return "gcj"; }
        public static string gck() { return "gck"; }
        public static string gcl() { return "gcl"; }
        public static string gcm() { return "gcm"; }
        public static string gcn() { return "gcn"; }
        public static string gco() { return "gco"; }
        public static string gcp() { return "gcp"; }
        public static string gcq() { return "gcq"; }
        public static string gcr() { return "gcr"; }
        public static string gcs() { return "gcs"; }
        public static string gct() { return "gct"; }
        public static string gcu() { return "gcu"; }
        public static string gcv() { return "gcv"; }
        public static string gcw() { return "gcw"; }
        public static string gcx() { return "gcx"; }
        public static string gcy() { return "gcy"; }
        public static string gcz() { return "gcz"; }
        public static string gda() { return "gda"; }
        public static string gdb() { return "gdb"; }
        public static string gdc() { return "gdc"; }
        public static string gdd() { return "gdd"; }
        public static string gde() { return "gde"; }
        public static string gdf() { return "gdf"; }
        public static string gdg() { return "gdg"; }
        public static string gdh() { return "gdh"; }
        public static string gdi() { return "gdi"; }
        public static string gdj() { return "gdj"; }
        public static string gdk() { return "gdk"; }
        public static string gdl() { return "gdl"; }
        public static string gdm() { return "gdm"; }
        public static string gdn() { return "gdn"; }
        public static string gdo() { return "gdo"; }
        public static string gdp() { return "gdp"; }
        public static string gdq() { return "gdq"; }
        public static string gdr() { return "gdr"; }
        public static string gds() { return "gds"; }
        public static string gdt() { return "gdt"; }
        public static string gdu() { return "gdu"; }
        public static string gdv() { return "gdv"; }
        public static string gdw() { return "gdw"; }
        public static string gdx() { return "gdx"; }
        public static string gdy() { return "gdy"; }
        public static string gdz() { return "gdz"; }
        public static string gea() { return "gea"; }
        public static string geb() { return "geb"; }
        public static string gec() { return "gec"; }
        public static string ged() { return "ged"; }
        public static string gee() { return "gee"; }
        public static string gef() { return "gef"; }
        public static string geg() { return "geg"; }
        public static string geh() { return "geh"; }
        public static string gei() { return "gei"; }
        public static string gej() { return "gej"; }
        public static string gek() { return "gek"; }
        public static string gel() { return "gel"; }
        public static string gem() { return "gem"; }
        public static string gen() { return "gen"; }
        public static string geo() { return "geo"; }
        public static string gep() { return "gep"; }
        public static string geq() { return "geq"; }
        public static string ger() { return "ger"; }
        public static string ges() { return "ges"; }
        public static string geu() { return "geu"; }
        public static string gev() { return "gev"; }
        public static string gew() { return "gew"; }
        public static string gex() { return "gex"; }
        public static string gey() { return "gey"; }
        public static string gez() { return "gez"; }
        public static string gfa() { return "gfa"; }
        public static string gfb() { return "gfb"; }
        public static string gfc() { return "gfc"; }
        public static string gfd() { return "gfd"; }
        public static string gfe() { return "gfe"; }
        public static string gff() { return "gff"; }
        public static string gfg() { return "gfg"; }
        public static string gfh() { return "gfh"; }
        public static string gfi() { return "gfi"; }
        public static string gfj() { return "gfj"; }
        public static string gfk() { return "gfk"; }
        public static string gfl() { return "gfl"; }
        public static string gfm() { return "gfm"; }
        public static string gfn() { return "gfn"; }
        public static string gfo() { return "gfo"; }
        public static string gfp() { return "gfp"; }
        public static string gfq() { return "gfq"; }
        public static string gfr() { return "gfr"; }
        public static string gfs() { return "gfs"; }
        public static string gft() { return "gft"; }
        public static string gfu() { return "gfu"; }
        public static string gfv() { return "gfv"; }
        public static string gfw() { return "gfw"; }
        public static string gfx() { return "gfx"; }
        public static string gfy() { return "gfy"; }
        public static string gfz() { return "gfz"; }
        public static string gga() { return "gga"; }
        public static string ggb() { return "ggb"; }
        public static string ggc() { return "ggc"; }
        public static string ggd() { return "ggd"; }
        public static string gge() { return "gge"; }
        public static string ggf() { return "ggf"; }
        public static string ggg() { return "ggg"; }
        public static string ggh() { return "ggh"; }
        public static string ggi() { return "ggi"; }
        public static string ggj() { return "ggj"; }
        public static string ggk() { return "ggk"; }
        public static string ggl() { return "ggl"; }
        public static string ggm() { return "ggm"; }
        public static string ggn() { return "ggn"; }
        public static string ggo() { return "ggo"; }
        public static string ggp() { return "ggp"; }
        public static string ggq() { return "ggq"; }
        public static string ggr() { return "ggr"; }
        public static string ggs() { return "ggs"; }
        public static string ggt() { return "ggt"; }
        public static string ggu() { return "ggu"; }
        public static string ggv() { return "ggv"; }
        public static string ggw() { return "ggw"; }
        public static string ggx() { return "ggx"; }
        public static string ggy() { return "ggy"; }
        public static string ggz() { return "ggz"; }
        public static string gha() { return "gha"; }
        public static string ghb() { return "ghb"; }
        public static string ghc() { return "ghc"; }
        public static string ghd() { return "ghd"; }
        public static string ghe() { return "ghe"; }
        public static string ghf() { return "ghf"; }
        public static string ghg() { return "ghg"; }
        public static string ghh() { return "ghh"; }
        public static string ghi() { return "ghi"; }
        public static string ghj() { return "ghj"; }
        public static string ghk() { return "ghk"; }
        public static string ghl() { return "ghl"; }
        public static string ghm() { return "ghm"; }
        public static string ghn() { return "ghn"; }
        public static string gho() { return "gho"; }
        public static string ghp() { return "ghp"; }
        public static string ghq() { return "ghq"; }
        public static string ghr() { return "ghr"; }
        public static string ghs() { return "ghs"; }
        public static string ght() { return "ght"; }
        public static string ghu() { return "ghu"; }
        public static string ghv() { return "ghv"; }
        public static string ghw() { return "ghw"; }
        public static string ghx() { return "ghx"; }
        public static string ghy() { return "ghy"; }
        public static string ghz() { return "ghz"; }
        public static string gia() { return "gia"; }
        public static string gib() { return "gib"; }
        public static string gic() { return "gic"; }
        public static string gid() { return "gid"; }
        public static string gie() { return "gie"; }
        public static string gif() { return "gif"; }
        public static string gig() { return "gig"; }
        public static string gih() { return "gih"; }
        public static string gii() { return "gii"; }
        public static string gij() { return "gij"; }
        public static string gik() { return "gik"; }
        public static string gil() { return "gil"; }
        public static string gim() { return "gim"; }
        public static string gin() { return "gin"; }
        public static string gio() { return "gio"; }
        public static string gip() { return "gip"; }
        public static string giq() { return "giq"; }
        public static string gir() { return "gir"; }
        public static string gis() { return "gis"; }
        public static string git() { return "git"; }
        public static string giu() { return "giu"; }
        public static string giv() { return "giv"; }
        public static string giw() { return "giw"; }
        public static string gix() { return "gix"; }
        public static string giy() { return "giy"; }
        public static string giz() { return "giz"; }
        public static string gja() { return "gja"; }
        public static string gjb() { return "gjb"; }
        public static string gjc() { return "gjc"; }
        public static string gjd() { return "gjd"; }
        public static string gje() { return "gje"; }
        public static string gjf() { return "gjf"; }
        public static string gjg() { return "gjg"; }
        public static string gjh() { return "gjh"; }
        public static string gji() { return "gji"; }
        public static string gjj() { return "gjj"; }
        public static string gjk() { return "gjk"; }
        public static string gjl() { return "gjl"; }
        public static string gjm() { return "gjm"; }
        public static string gjn() { return "gjn"; }
        public static string gjo() { return "gjo"; }
        public static string gjp() { return "gjp"; }
        public static string gjq() { return "gjq"; }
        public static string gjr() { return "gjr"; }
        public static string gjs() { return "gjs"; }
        public static string gjt() { return "gjt"; }
        public static string gju() { return "gju"; }
        public static string gjv() { return "gjv"; }
        public static string gjw() { return "gjw"; }
        public static string gjx() { return "gjx"; }
        public static string gjy() { return "gjy"; }
        public static string gjz() { return "gjz"; }
        public static string gka() { return "gka"; }
        public static string gkb() { return "gkb"; }
        public static string gkc() { return "gkc"; }
        public static string gkd() { return "gkd"; }
        public static string gke() { return "gke"; }
        public static string gkf() { return "gkf"; }
        public static string gkg() { return "gkg"; }
        public static string gkh() { return "gkh"; }
        public static string gki() { return "gki"; }
        public static string gkj() { return "gkj"; }
        public static string gkk() { return "gkk"; }
        public static string gkl() { return "gkl"; }
        public static string gkm() { return "gkm"; }
        public static string gkn() { return "gkn"; }
        public static string gko() { return "gko"; }
        public static string gkp() { return "gkp"; }
        public static string gkq() { return "gkq"; }
        public static string gkr() { return "gkr"; }
        public static string gks() { return "gks"; }
        public static string gkt() { return "gkt"; }
        public static string gku() { return "gku"; }
        public static string gkv() { return "gkv"; }
        public static string gkw() { return "gkw"; }
        public static string gkx() { return "gkx"; }
        public static string gky() { return "gky"; }
        public static string gkz() { return "gkz"; }
        public static string gla() { return "gla"; }
        public static string glb() { return "glb"; }
        public static string glc() { return "glc"; }
        public static string gld() { return "gld"; }
        public static string gle() { return "gle"; }
        public static string glf() { return "glf"; }
        public static string glg() { return "glg"; }
        public static string glh() { return "glh"; }
        public static string gli() { return "gli"; }
        public static string glj() { return "glj"; }
        public static string glk() { return "glk"; }
        public static string gll() { return "gll"; }
        public static string glm() { return "glm"; }
        public static string gln() { return "gln"; }
        public static string glo() { return "glo"; }
        public static string glp() { return "glp"; }
        public static string glq() { return "glq"; }
        public static string glr() { return "glr"; }
        public static string gls() { return "gls"; }
        public static string glt() { return "glt"; }
        public static string glu() { return "glu"; }
        public static string glv() { return "glv"; }
        public static string glw() { return "glw"; }
        public static string glx() { return "glx"; }
        public static string gly() { return "gly"; }
        public static string glz() { return "glz"; }
        public static string gma() { return "gma"; }
        public static string gmb() { return "gmb"; }
        public static string gmc() { return "gmc"; }
        public static string gmd() { return "gmd"; }
        public static string gme() { return "gme"; }
        public static string gmf() { return "gmf"; }
        public static string gmg() { return "gmg"; }
        public static string gmh() { return "gmh"; }
        public static string gmi() { return "gmi"; }
        public static string gmj() { return "gmj"; }
        public static string gmk() { return "gmk"; }
        public static string gml() { return "gml"; }
        public static string gmm() { return "gmm"; }
        public static string gmn() { return "gmn"; }
        public static string gmo() { return "gmo"; }
        public static string gmp() { return "gmp"; }
        public static string gmq() { return "gmq"; }
        public static string gmr() { return "gmr"; }
        public static string gms() { return "gms"; }
        public static string gmt() { return "gmt"; }
        public static string gmu() { return "gmu"; }
        public static string gmv() { return "gmv"; }
        public static string gmw() { return "gmw"; }
        public static string gmx() { return "gmx"; }
        public static string gmy() { return "gmy"; }
        public static string gmz() { return "gmz"; }
        public static string gna() { return "gna"; }
        public static string gnb() { return "gnb"; }
        public static string gnc() { return "gnc"; }
        public static string gnd() { return "gnd"; }
        public static string gne() { return "gne"; }
        public static string gnf() { return "gnf"; }
        public static string gng() { return "gng"; }
        public static string gnh() { return "gnh"; }
        public static string gni() { return "gni"; }
        public static string gnj() { return "gnj"; }
        public static string gnk() { return "gnk"; }
        public static string gnl() { return "gnl"; }
        public static string gnm() { return "gnm"; }
        public static string gnn() { return "gnn"; }
        public static string gno() { return "gno"; }
        public static string gnp() { return "gnp"; }
        public static string gnq() { return "gnq"; }
        public static string gnr() { return "gnr"; }
        public static string gns() { return "gns"; }
        public static string gnt() { return "gnt"; }
        public static string gnu() { return "gnu"; }
        public static string gnv() { return "gnv"; }
        public static string gnw() { return "gnw"; }
        public static string gnx() { return "gnx"; }
        public static string gny() { return "gny"; }
        public static string gnz() { return "gnz"; }
        public static string goa() { return "goa"; }
        public static string gob() { return "gob"; }
        public static string goc() { return "goc"; }
        public static string god() { return "god"; }
        public static string goe() { return "goe"; }
        public static string gof() { return "gof"; }
        public static string gog() { return "gog"; }
        public static string goh() { return "goh"; }
        public static string goi() { return "goi"; }
        public static string goj() { return "goj"; }
        public static string gok() { return "gok"; }
        public static string gol() { return "gol"; }
        public static string gom() { return "gom"; }
        public static string gon() { return "gon"; }
        public static string goo() { return "goo"; }
        public static string gop() { return "gop"; }
        public static string goq() { return "goq"; }
        public static string gor() { return "gor"; }
        public static string gos() { return "gos"; }
        public static string got() { return "got"; }
        public static string gou() { return "gou"; }
        public static string gov() { return "gov"; }
        public static string gow() { return "gow"; }
        public static string gox() { return "gox"; }
        public static string goy() { return "goy"; }
        public static string goz() { return "goz"; }
        public static string gpa() { return "gpa"; }
        public static string gpb() { return "gpb"; }
        public static string gpc() { return "gpc"; }
        public static string gpd() { return "gpd"; }
        public static string gpe() { return "gpe"; }
        public static string gpf() { return "gpf"; }
        public static string gpg() { return "gpg"; }
        public static string gph() { return "gph"; }
        public static string gpi() { return "gpi"; }
        public static string gpj() { return "gpj"; }
        public static string gpk() { return "gpk"; }
        public static string gpl() { return "gpl"; }
        public static string gpm() { return "gpm"; }
        public static string gpn() { return "gpn"; }
        public static string gpo() { return "gpo"; }
        public static string gpp() { return "gpp"; }
        public static string gpq() { return "gpq"; }
        public static string gpr() { return "gpr"; }
        public static string gps() { return "gps"; }
        public static string gpt() { return "gpt"; }
        public static string gpu() { return "gpu"; }
        public static string gpv() { return "gpv"; }
        public static string gpw() { return "gpw"; }
        public static string gpx() { return "gpx"; }
        public static string gpy() { return "gpy"; }
        public static string gpz() { return "gpz"; }
        public static string gqa() { return "gqa"; }
        public static string gqb() { return "gqb"; }
        public static string gqc() { return "gqc"; }
        public static string gqd() { return "gqd"; }
        public static string gqe() { return "gqe"; }
        public static string gqf() { return "gqf"; }
        public static string gqg() { return "gqg"; }
        public static string gqh() { return "gqh"; }
        public static string gqi() { return "gqi"; }
        public static string gqj() { return "gqj"; }
        public static string gqk() { return "gqk"; }
        public static string gql() { return "gql"; }
        public static string gqm() { return "gqm"; }
        public static string gqn() { return "gqn"; }
        public static string gqo() { return "gqo"; }
        public static string gqp() { return "gqp"; }
        public static string gqq() { return "gqq"; }
        public static string gqr() { return "gqr"; }
        public static string gqs() { return "gqs"; }
        public static string gqt() { return "gqt"; }
        public static string gqu() { return "gqu"; }
        public static string gqv() { return "gqv"; }
        public static string gqw() { return "gqw"; }
        public static string gqx() { return "gqx"; }
        public static string gqy() { return "gqy"; }
        public static string gqz() { return "gqz"; }
        public static string gra() { return "gra"; }
        public static string grb() { return "grb"; }
        public static string grc() { return "grc"; }
        public static string grd() { return "grd"; }
        public static string gre() { return "gre"; }
        public static string grf() { return "grf"; }
        public static string grg() { return "grg"; }
        public static string grh() { return "grh"; }
        public static string gri() { return "gri"; }
        public static string grj() { return "grj"; }
        public static string grk() { return "grk"; }
        public static string grl() { return "grl"; }
        public static string grm() { return "grm"; }
        public static string grn() { return "grn"; }
        public static string gro() { return "gro"; }
        public static string grp() { return "grp"; }
        public static string grq() { return "grq"; }
        public static string grr() { return "grr"; }
        public static string grs() { return "grs"; }
        public static string grt() { return "grt"; }
        public static string gru() { return "gru"; }
        public static string grv() { return "grv"; }
        public static string grw() { return "grw"; }
        public static string grx() { return "grx"; }
        public static string gry() { return "gry"; }
        public static string grz() { return "grz"; }
        public static string gsa() { return "gsa"; }
        public static string gsb() { return "gsb"; }
        public static string gsc() { return "gsc"; }
        public static string gsd() { return "gsd"; }
        public static string gse() { return "gse"; }
        public static string gsf() { return "gsf"; }
        public static string gsg() { return "gsg"; }
        public static string gsh() { return "gsh"; }
        public static string gsi() { return "gsi"; }
        public static string gsj() { return "gsj"; }
        public static string gsk() { return "gsk"; }
        public static string gsl() { return "gsl"; }
        public static string gsm() { return "gsm"; }
        public static string gsn() { return "gsn"; }
        public static string gso() { return "gso"; }
        public static string gsp() { return "gsp"; }
        public static string gsq() { return "gsq"; }
        public static string gsr() { return "gsr"; }
        public static string gss() { return "gss"; }
        public static string gst() { return "gst"; }
        public static string gsu() { return "gsu"; }
        public static string gsv() { return "gsv"; }
        public static string gsw() { return "gsw"; }
        public static string gsx() { return "gsx"; }
        public static string gsy() { return "gsy"; }
        public static string gsz() { return "gsz"; }
        public static string gta() { return "gta"; }
        public static string gtb() { return "gtb"; }
        public static string gtc() { return "gtc"; }
        public static string gtd() { return "gtd"; }
        public static string gte() { return "gte"; }
        public static string gtf() { return "gtf"; }
        public static string gtg() { return "gtg"; }
        public static string gth() { return "gth"; }
        public static string gti() { return "gti"; }
        public static string gtj() { return "gtj"; }
        public static string gtk() { return "gtk"; }
        public static string gtl() { return "gtl"; }
        public static string gtm() { return "gtm"; }
        public static string gtn() { return "gtn"; }
        public static string gto() { return "gto"; }
        public static string gtp() { return "gtp"; }
        public static string gtq() { return "gtq"; }
        public static string gtr() { return "gtr"; }
        public static string gts() { return "gts"; }
        public static string gtt() { return "gtt"; }
        public static string gtu() { return "gtu"; }
        public static string gtv() { return "gtv"; }
        public static string gtw() { return "gtw"; }
        public static string gtx() { return "gtx"; }
        public static string gty() { return "gty"; }
        public static string gtz() { return "gtz"; }
        public static string gua() { return "gua"; }
        public static string gub() { return "gub"; }
        public static string guc() { return "guc"; }
        public static string gud() { return "gud"; }
        public static string gue() { return "gue"; }
        public static string guf() { return "guf"; }
        public static string gug() { return "gug"; }
        public static string guh() { return "guh"; }
        public static string gui() { return "gui"; }
        public static string guj() { return "guj"; }
        public static string guk() { return "guk"; }
        public static string gul() { return "gul"; }
        public static string gum() { return "gum"; }
        public static string gun() { return "gun"; }
        public static string guo() { return "guo"; }
        public static string gup() { return "gup"; }
        public static string guq() { return "guq"; }
        public static string gur() { return "gur"; }
        public static string gus() { return "gus"; }
        public static string gut() { return "gut"; }
        public static string guu() { return "guu"; }
        public static string guv() { return "guv"; }
        public static string guw() { return "guw"; }
        public static string gux() { return "gux"; }
        public static string guy() { return "guy"; }
        public static string guz() { return "guz"; }
        public static string gva() { return "gva"; }
        public static string gvb() { return "gvb"; }
        public static string gvc() { return "gvc"; }
        public static string gvd() { return "gvd"; }
        public static string gve() { return "gve"; }
        public static string gvf() { return "gvf"; }
        public static string gvg() { return "gvg"; }
        public static string gvh() { return "gvh"; }
        public static string gvi() { return "gvi"; }
        public static string gvj() { return "gvj"; }
        public static string gvk() { return "gvk"; }
        public static string gvl() { return "gvl"; }
        public static string gvm() { return "gvm"; }
        public static string gvn() { return "gvn"; }
        public static string gvo() { return "gvo"; }
        public static string gvp() { return "gvp"; }
        public static string gvq() { return "gvq"; }
        public static string gvr() { return "gvr"; }
        public static string gvs() { return "gvs"; }
        public static string gvt() { return "gvt"; }
        public static string gvu() { return "gvu"; }
        public static string gvv() { return "gvv"; }
        public static string gvw() { return "gvw"; }
        public static string gvx() { return "gvx"; }
        public static string gvy() { return "gvy"; }
        public static string gvz() { return "gvz"; }
        public static string gwa() { return "gwa"; }
        public static string gwb() { return "gwb"; }
        public static string gwc() { return "gwc"; }
        public static string gwd() { return "gwd"; }
        public static string gwe() { return "gwe"; }
        public static string gwf() { return "gwf"; }
        public static string gwg() { return "gwg"; }
        public static string gwh() { return "gwh"; }
        public static string gwi() { return "gwi"; }
        public static string gwj() { return "gwj"; }
        public static string gwk() { return "gwk"; }
        public static string gwl() { return "gwl"; }
        public static string gwm() { return "gwm"; }
        public static string gwn() { return "gwn"; }
        public static string gwo() { return "gwo"; }
        public static string gwp() { return "gwp"; }
        public static string gwq() { return "gwq"; }
        public static string gwr() { return "gwr"; }
        public static string gws() { return "gws"; }
        public static string gwt() { return "gwt"; }
        public static string gwu() { return "gwu"; }
        public static string gwv() { return "gwv"; }
        public static string gww() { return "gww"; }
        public static string gwx() { return "gwx"; }
        public static string gwy() { return "gwy"; }
        public static string gwz() { return "gwz"; }
        public static string gxa() { return "gxa"; }
        public static string gxb() { return "gxb"; }
        public static string gxc() { return "gxc"; }
        public static string gxd() { return "gxd"; }
        public static string gxe() { return "gxe"; }
        public static string gxf() { return "gxf"; }
        public static string gxg() { return "gxg"; }
        public static string gxh() { return "gxh"; }
        public static string gxi() { return "gxi"; }
        public static string gxj() { return "gxj"; }
        public static string gxk() { return "gxk"; }
        public static string gxl() { return "gxl"; }
        public static string gxm() { return "gxm"; }
        public static string gxn() { return "gxn"; }
        public static string gxo() { return "gxo"; }
        public static string gxp() { return "gxp"; }
        public static string gxq() { return "gxq"; }
        public static string gxr() { return "gxr"; }
        public static string gxs() { return "gxs"; }
        public static string gxt() { return "gxt"; }
        public static string gxu() { return "gxu"; }
        public static string gxv() { return "gxv"; }
        public static string gxw() { return "gxw"; }
        public static string gxx() { return "gxx"; }
        public static string gxy() { return "gxy"; }
        public static string gxz() { return "gxz"; }
        public static string gya() { return "gya"; }
        public static string gyb() { return "gyb"; }
        public static string hqm() { return "hqm"; }
        public static string hqn() { return "hqn"; }
        public static string hqo() { return "hqo"; }
        public static string hqp() { return "hqp"; }
        public static string hqq() { return "hqq"; }
        public static string hqr() { return "hqr"; }
        public static string hqs() { return "hqs"; }
        public static string hqt() { return "hqt"; }
        public static string hqu() { return "hqu"; }
        public static string hqv() { return "hqv"; }
        public static string hqw() { return "hqw"; }
        public static string hqx() { return "hqx"; }
        public static string hqy() { return "hqy"; }
        public static string hqz() { return "hqz"; }
        public static string hra() { return "hra"; }
        public static string hrb() { return "hrb"; }
        public static string hrc() { return "hrc"; }
        public static string hrd() { return "hrd"; }
        public static string hre() { return "hre"; }
        public static string hrf() { return "hrf"; }
        public static string hrg() { return "hrg"; }
        public static string hrh() { return "hrh"; }
        public static string hri() { return "hri"; }
        public static string hrj() { return "hrj"; }
        public static string hrk() { return "hrk"; }
        public static string hrl() { return "hrl"; }
        public static string hrm() { return "hrm"; }
        public static string hrn() { return "hrn"; }
        public static string hro() { return "hro"; }
        public static string hrp() { return "hrp"; }
        public static string hrq() { return "hrq"; }
        public static string hrr() { return "hrr"; }
        public static string hrs() { return "hrs"; }
        public static string hrt() { return "hrt"; }
        public static string hru() { return "hru"; }
        public static string hrv() { return "hrv"; }
        public static string hrw() { return "hrw"; }
        public static string hrx() { return "hrx"; }
        public static string hry() { return "hry"; }
        public static string hrz() { return "hrz"; }
        public static string hsa() { return "hsa"; }
        public static string hsb() { return "hsb"; }
        public static string hsc() { return "hsc"; }
        public static string hsd() { return "hsd"; }
        public static string hse() { return "hse"; }
        public static string hsf() { return "hsf"; }
        public static string hsg() { return "hsg"; }
        public static string hsh() { return "hsh"; }
        public static string hsi() { return "hsi"; }
        public static string hsj() { return "hsj"; }
        public static string hsk() { return "hsk"; }
        public static string hsl() { return "hsl"; }
        public static string hsm() { return "hsm"; }
        public static string hsn() { return "hsn"; }
        public static string hso() { return "hso"; }
        public static string hsp() { return "hsp"; }
        public static string hsq() { return "hsq"; }
        public static string hsr() { return "hsr"; }
        public static string hss() { return "hss"; }
        public static string hst() { return "hst"; }
        public static string hsu() { return "hsu"; }
        public static string hsv() { return "hsv"; }
        public static string hsw() { return "hsw"; }
        public static string hsx() { return "hsx"; }
        public static string hsy() { return "hsy"; }
        public static string hsz() { return "hsz"; }
        public static string hta() { return "hta"; }
        public static string htb() { return "htb"; }
        public static string htd() { return "htd"; }
        public static string htf() { return "htf"; }
        public static string htg() { return "htg"; }
        public static string hth() { return "hth"; }
        public static string htk() { return "htk"; }
        public static string htl() { return "htl"; }
        public static string htm() { return "htm"; }
        public static string htn() { return "htn"; }
        public static string hto() { return "hto"; }
        public static string htp() { return "htp"; }
        public static string htq() { return "htq"; }
        public static string htr() { return "htr"; }
        public static string hts() { return "hts"; }
        public static string htt() { return "htt"; }
        public static string htv() { return "htv"; }
        public static string hub() { return "hub"; }
        public static string huc() { return "huc"; }
        public static string hud() { return "hud"; }
        public static string hue() { return "hue"; }
        public static string huo() { return "huo"; }
        public static string hup() { return "hup"; }
        public static string huq() { return "huq"; }
        public static string hur() { return "hur"; }
        public static string hus() { return "hus"; }
        public static string hut() { return "hut"; }
        public static string huu() { return "huu"; }
        public static string huv() { return "huv"; }
        public static string huw() { return "huw"; }
        public static string hux() { return "hux"; }
        public static string huy() { return "huy"; }
        public static string huz() { return "huz"; }
        public static string hva() { return "hva"; }
        public static string hvb() { return "hvb"; }
        public static string hvc() { return "hvc"; }
        public static string hvd() { return "hvd"; }
        public static string hve() { return "hve"; }
        public static string hvf() { return "hvf"; }
        public static string hvg() { return "hvg"; }
        public static string hvh() { return "hvh"; }
        public static string hvi() { return "hvi"; }
        public static string hvj() { return "hvj"; }
        public static string hvk() { return "hvk"; }
        public static string hvl() { return "hvl"; }
        public static string hvm() { return "hvm"; }
        public static string hvn() { return "hvn"; }
        public static string hvo() { return "hvo"; }
        public static string hvp() { return "hvp"; }
        public static string hvq() { return "hvq"; }
        public static string hvr() { return "hvr"; }
        public static string hvs() { return "hvs"; }
        public static string hvt() { return "hvt"; }
        public static string hvu() { return "hvu"; }
        public static string hvv() { return "hvv"; }
        public static string hvw() { return "hvw"; }
        public static string hvx() { return "hvx"; }
        public static string hvy() { return "hvy"; }
        public static string hvz() { return "hvz"; }
        public static string hwa() { return "hwa"; }
        public static string hwb() { return "hwb"; }
        public static string hwc() { return "hwc"; }
        public static string hwd() { return "hwd"; }
        public static string hwe() { return "hwe"; }
        public static string hwf() { return "hwf"; }
        public static string hwg() { return "hwg"; }
        public static string hwh() { return "hwh"; }
        public static string hwi() { return "hwi"; }
        public static string hwj() { return "hwj"; }
        public static string hwk() { return "hwk"; }
        public static string hwl() { return "hwl"; }
        public static string hwm() { return "hwm"; }
        public static string hwn() { return "hwn"; }
        public static string hwo() { return "hwo"; }
        public static string hwp() { return "hwp"; }
        public static string hwq() { return "hwq"; }
        public static string hwr() { return "hwr"; }
        public static string hws() { return "hws"; }
        public static string hwt() { return "hwt"; }
        public static string hwu() { return "hwu"; }
        public static string hwv() { return "hwv"; }
        public static string hww() { return "hww"; }
        public static string hwx() { return "hwx"; }
        public static string hwy() { return "hwy"; }
        public static string hwz() { return "hwz"; }
        public static string hxa() { return "hxa"; }
        public static string hxb() { return "hxb"; }
        public static string hxc() { return "hxc"; }
        public static string hxd() { return "hxd"; }
        public static string hxe() { return "hxe"; }
        public static string hxf() { return "hxf"; }
        public static string hxg() { return "hxg"; }
        public static string hxh() { return "hxh"; }
        public static string hxi() { return "hxi"; }
        public static string hxj() { return "hxj"; }
        public static string hxk() { return "hxk"; }
        public static string hxl() { return "hxl"; }
        public static string hxm() { return "hxm"; }
        public static string hxn() { return "hxn"; }
        public static string hxo() { return "hxo"; }
        public static string hxp() { return "hxp"; }
        public static string hxq() { return "hxq"; }
        public static string hxr() { return "hxr"; }
        public static string hxs() { return "hxs"; }
        public static string hxt() { return "hxt"; }
        public static string hxu() { return "hxu"; }
        public static string hxv() { return "hxv"; }
        public static string hxw() { return "hxw"; }
        public static string hxx() { return "hxx"; }
        public static string hxy() { return "hxy"; }
        public static string hxz() { return "hxz"; }
        public static string hya() { return "hya"; }
        public static string hyb() { return "hyb"; }
        public static string hyc() { return "hyc"; }
        public static string hyd() { return "hyd"; }
        public static string hye() { return "hye"; }
        public static string hyf() { return "hyf"; }
        public static string hyg() { return "hyg"; }
        public static string hyh() { return "hyh"; }
        public static string hyi() { return "hyi"; }
        public static string hyj() { return "hyj"; }
        public static string hyk() { return "hyk"; }
        public static string hyl() { return "hyl"; }
        public static string hym() { return "hym"; }
        public static string hyn() { return "hyn"; }
        public static string hyo() { return "hyo"; }
        public static string hyp() { return "hyp"; }
        public static string hyq() { return "hyq"; }
        public static string hyr() { return "hyr"; }
        public static string hys() { return "hys"; }
        public static string hyt() { return "hyt"; }
        public static string hyu() { return "hyu"; }
        public static string hyv() { return "hyv"; }
        public static string hyw() { return "hyw"; }
        public static string hyx() { return "hyx"; }
        public static string hyy() { return "hyy"; }
        public static string hyz() { return "hyz"; }
        public static string hza() { return "hza"; }
        public static string hzb() { return "hzb"; }
        public static string hzc() { return "hzc"; }
        public static string hzd() { return "hzd"; }
        public static string hze() { return "hze"; }
        public static string hzf() { return "hzf"; }
        public static string hzg() { return "hzg"; }
        public static string hzh() { return "hzh"; }
        public static string hzi() { return "hzi"; }
        public static string hzj() { return "hzj"; }
        public static string hzk() { return "hzk"; }
        public static string hzl() { return "hzl"; }
        public static string hzm() { return "hzm"; }
        public static string hzn() { return "hzn"; }
        public static string hzo() { return "hzo"; }
        public static string hzp() { return "hzp"; }
        public static string hzq() { return "hzq"; }
        public static string hzr() { return "hzr"; }
        public static string hzs() { return "hzs"; }
        public static string hzt() { return "hzt"; }
        public static string hzu() { return "hzu"; }
        public static string hzv() { return "hzv"; }
        public static string hzw() { return "hzw"; }
        public static string hzx() { return "hzx"; }
        public static string hzy() { return "hzy"; }
        public static string hzz() { return "hzz"; }
        public static string iaa() { return "iaa"; }
        public static string iab() { return "iab"; }
        public static string iac() { return "iac"; }
        public static string iad() { return "iad"; }
        public static string iae() { return "iae"; }
        public static string iaf() { return "iaf"; }
        public static string iag() { return "iag"; }
        public static string iah() { return "iah"; }
        public static string iai() { return "iai"; }
        public static string iaj() { return "iaj"; }
        public static string iak() { return "iak"; }
        public static string ial() { return "ial"; }
        public static string iam() { return "iam"; }
        public static string ian() { return "ian"; }
        public static string iao() { return "iao"; }
        public static string iap() { return "iap"; }
        public static string iaq() { return "iaq"; }
        public static string iar() { return "iar"; }
        public static string ias() { return "ias"; }
        public static string iat() { return "iat"; }
        public static string iau() { return "iau"; }
        public static string iav() { return "iav"; }
        public static string iaw() { return "iaw"; }
        public static string iax() { return "iax"; }
        public static string iay() { return "iay"; }
        public static string iaz() { return "iaz"; }
        public static string iba() { return "iba"; }
        public static string ibb() { return "ibb"; }
        public static string ibc() { return "ibc"; }
        public static string ibd() { return "ibd"; }
        public static string ibe() { return "ibe"; }
        public static string ibf() { return "ibf"; }
        public static string ibg() { return "ibg"; }
        public static string ibh() { return "ibh"; }
        public static string ibi() { return "ibi"; }
        public static string ibj() { return "ibj"; }
        public static string ibk() { return "ibk"; }
        public static string ibl() { return "ibl"; }
        public static string ibm() { return "ibm"; }
        public static string ibn() { return "ibn"; }
        public static string ibo() { return "ibo"; }
        public static string ibp() { return "ibp"; }
    }
}
