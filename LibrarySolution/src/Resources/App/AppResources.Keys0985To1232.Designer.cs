namespace LibrarySolution.Resources.App {
    public partial class AppResources {
        
        public static string __SYS_0985 {
            get {
                return ResourceManager.GetString("__SYS_0985", resourceCulture);
            }
        }
        
        public static string __SYS_0986 {
            get {
                return ResourceManager.GetString("__SYS_0986", resourceCulture);
            }
        }
        
        public static string __SYS_0987 {
            get {
                return ResourceManager.GetString("__SYS_0987", resourceCulture);
            }
        }
        
        public static string __SYS_0988 {
            get {
                return ResourceManager.GetString("__SYS_0988", resourceCulture);
            }
        }
        
        public static string __SYS_0989 {
            get {
                return ResourceManager.GetString("__SYS_0989", resourceCulture);
            }
        }
        
        public static string __SYS_0990 {
            get {
                return ResourceManager.GetString("__SYS_0990", resourceCulture);
            }
        }
        
        public static string __SYS_0991 {
            get {
                return ResourceManager.GetString("__SYS_0991", resourceCulture);
            }
        }
        
        public static string __SYS_0992 {
            get {
                return ResourceManager.GetString("__SYS_0992", resourceCulture);
            }
        }
        
        public static string __SYS_0993 {
            get {
                return ResourceManager.GetString("__SYS_0993", resourceCulture);
            }
        }
        
        public static string __SYS_0994 {
            get {
                return ResourceManager.GetString("__SYS_0994", resourceCulture);
            }
        }
        
        public static string __SYS_0995 {
            get {
                return ResourceManager.GetString("__SYS_0995", resourceCulture);
            }
        }
        
        public static string __SYS_0996 {
            get {
                return ResourceManager.GetString("__SYS_0996", resourceCulture);
            }
        }
        
        public static string __SYS_0997 {
            get {
                return ResourceManager.GetString("__SYS_0997", resourceCulture);
            }
        }
        
        public static string __SYS_0998 {
            get {
                return ResourceManager.GetString("__SYS_0998", resourceCulture);
            }
        }
        
        public static string __SYS_0999 {
            get {
                return ResourceManager.GetString("__SYS_0999", resourceCulture);
            }
        }
        
        public static string __SYS_1000 {
            get {
                return ResourceManager.GetString("__SYS_1000", resourceCulture);
            }
        }
        
        public static string __SYS_1001 {
            get {
                return ResourceManager.GetString("__SYS_1001", resourceCulture);
            }
        }
        
        public static string __SYS_1002 {
            get {
                return ResourceManager.GetString("__SYS_1002", resourceCulture);
            }
        }
        
        public static string __SYS_1003 {
            get {
                return ResourceManager.GetString("__SYS_1003", resourceCulture);
            }
        }
        
        public static string __SYS_1004 {
            get {
                return ResourceManager.GetString("__SYS_1004", resourceCulture);
            }
        }
        
        public static string __SYS_1005 {
            get {
                return ResourceManager.GetString("__SYS_1005", resourceCulture);
            }
        }
        
        public static string __SYS_1006 {
            get {
                return ResourceManager.GetString("__SYS_1006", resourceCulture);
            }
        }
        
        public static string __SYS_1007 {
            get {
                return ResourceManager.GetString("__SYS_1007", resourceCulture);
            }
        }
        
        public static string __SYS_1008 {
            get {
                return ResourceManager.GetString("__SYS_1008", resourceCulture);
            }
        }
        
        public static string __SYS_1009 {
            get {
                return ResourceManager.GetString("__SYS_1009", resourceCulture);
            }
        }
        
        public static string __SYS_1010 {
            get {
                return ResourceManager.GetString("__SYS_1010", resourceCulture);
            }
        }
        
        public static string __SYS_1011 {
            get {
                return ResourceManager.GetString("__SYS_1011", resourceCulture);
            }
        }
        
        public static string __SYS_1012 {
            get {
                return ResourceManager.GetString("__SYS_1012", resourceCulture);
            }
        }
        
        public static string __SYS_1013 {
            get {
                return ResourceManager.GetString("__SYS_1013", resourceCulture);
            }
        }
        
        public static string __SYS_1014 {
            get {
                return ResourceManager.GetString("__SYS_1014", resourceCulture);
            }
        }
        
        public static string __SYS_1015 {
            get {
                return ResourceManager.GetString("__SYS_1015", resourceCulture);
            }
        }
        
        public static string __SYS_1016 {
            get {
                return ResourceManager.GetString("__SYS_1016", resourceCulture);
            }
        }
        
        public static string __SYS_1017 {
            get {
                return ResourceManager.GetString("__SYS_1017", resourceCulture);
            }
        }
        
        public static string __SYS_1018 {
            get {
                return ResourceManager.GetString("__SYS_1018", resourceCulture);
            }
        }
        
        public static string __SYS_1019 {
            get {
                return ResourceManager.GetString("__SYS_1019", resourceCulture);
            }
        }
        
        public static string __SYS_1020 {
            get {
                return ResourceManager.GetString("__SYS_1020", resourceCulture);
            }
        }
        
        public static string __SYS_1021 {
            get {
                return ResourceManager.GetString("__SYS_1021", resourceCulture);
            }
        }
        
        public static string __SYS_1022 {
            get {
                return ResourceManager.GetString("__SYS_1022", resourceCulture);
            }
        }
        
        public static string __SYS_1023 {
            get {
                return ResourceManager.GetString("__SYS_1023", resourceCulture);
            }
        }
        
        public static string __SYS_1024 {
            get {
                return ResourceManager.GetString("__SYS_1024", resourceCulture);
            }
        }
        
        public static string __SYS_1025 {
            get {
                return ResourceManager.GetString("__SYS_1025", resourceCulture);
            }
        }
        
        public static string __SYS_1026 {
            get {
                return ResourceManager.GetString("__SYS_1026", resourceCulture);
            }
        }
        
        public static string __SYS_1027 {
            get {
                return ResourceManager.GetString("__SYS_1027", resourceCulture);
            }
        }
        
        public static string __SYS_1028 {
            get {
                return ResourceManager.GetString("__SYS_1028", resourceCulture);
            }
        }
        
        public static string __SYS_1029 {
            get {
                return ResourceManager.GetString("__SYS_1029", resourceCulture);
            }
        }
        
        public static string __SYS_1030 {
            get {
                return ResourceManager.GetString("__SYS_1030", resourceCulture);
            }
        }
        
        public static string __SYS_1031 {
            get {
                return ResourceManager.GetString("__SYS_1031", resourceCulture);
            }
        }
        
        public static string __SYS_1032 {
            get {
                return ResourceManager.GetString("__SYS_1032", resourceCulture);
            }
        }
        
        public static string __SYS_1033 {
            get {
                return ResourceManager.GetString("__SYS_1033", resourceCulture);
            }
        }
        
        public static string __SYS_1034 {
            get {
                return ResourceManager.GetString("__SYS_1034", resourceCulture);
            }
        }
        
        public static string __SYS_1035 {
            get {
                return ResourceManager.GetString("__SYS_1035", resourceCulture);
            }
        }
        
        public static string __SYS_1036 {
            get {
                return ResourceManager.GetString("__SYS_1036", resourceCulture);
            }
        }
        
        public static string __SYS_1037 {
            get {
                return ResourceManager.GetString("__SYS_1037", resourceCulture);
            }
        }
        
        public static string __SYS_1038 {
            get {
                return ResourceManager.GetString("__SYS_1038", resourceCulture);
            }
        }
        
        public static string __SYS_1039 {
            get {
                return ResourceManager.GetString("__SYS_1039", resourceCulture);
            }
        }
        
        public static string __SYS_1040 {
            get {
                return ResourceManager.GetString("__SYS_1040", resourceCulture);
            }
        }
        
        public static string __SYS_1041 {
            get {
                return ResourceManager.GetString("__SYS_1041", resourceCulture);
            }
        }
        
        public static string __SYS_1042 {
            get {
                return ResourceManager.GetString("__SYS_1042", resourceCulture);
            }
        }
        
        public static string __SYS_1043 {
            get {
                return ResourceManager.GetString("__SYS_1043", resourceCulture);
            }
        }
        
        public static string __SYS_1044 {
            get {
                return ResourceManager.GetString("__SYS_1044", resourceCulture);
            }
        }
        
        public static string __SYS_1045 {
            get {
                return ResourceManager.GetString("__SYS_1045", resourceCulture);
            }
        }
        
        public static string __SYS_1046 {
            get {
                return ResourceManager.GetString("__SYS_1046", resourceCulture);
            }
        }
        
        public static string __SYS_1047 {
            get {
                return ResourceManager.GetString("__SYS_1047", resourceCulture);
            }
        }
        
        public static string __SYS_1048 {
            get {
                return ResourceManager.GetString("__SYS_1048", resourceCulture);
            }
        }
        
        public static string __SYS_1049 {
            get {
                return ResourceManager.GetString("__SYS_1049", resourceCulture);
            }
        }
        
        public static string __SYS_1050 {
            get {
                return ResourceManager.GetString("__SYS_1050", resourceCulture);
            }
        }
        
        public static string __SYS_1051 {
            get {
                return ResourceManager.GetString("__SYS_1051", resourceCulture);
            }
        }
        
        public static string __SYS_1052 {
            get {
                return ResourceManager.GetString("__SYS_1052", resourceCulture);
            }
        }
        
        public static string __SYS_1053 {
            get {
                return ResourceManager.GetString("__SYS_1053", resourceCulture);
            }
        }
        
        public static string __SYS_1054 {
            get {
                return ResourceManager.GetString("__SYS_1054", resourceCulture);
            }
        }
        
        public static string __SYS_1055 {
            get {
                return ResourceManager.GetString("__SYS_1055", resourceCulture);
            }
        }
        
        public static string __SYS_1056 {
            get {
                return ResourceManager.GetString("__SYS_1056", resourceCulture);
            }
        }
        
        public static string __SYS_1057 {
            get {
                return ResourceManager.GetString("__SYS_1057", resourceCulture);
            }
        }
        
        public static string __SYS_1058 {
            get {
                return ResourceManager.GetString("__SYS_1058", resourceCulture);
            }
        }
        
        public static string __SYS_1059 {
            get {
                return ResourceManager.GetString("__SYS_1059", resourceCulture);
            }
        }
        
        public static string __SYS_1060 {
            get {
                return ResourceManager.GetString("__SYS_1060", resourceCulture);
            }
        }
        
        public static string __SYS_1061 {
            get {
                return ResourceManager.GetString("__SYS_1061", resourceCulture);
            }
        }
        
        public static string __SYS_1062 {
            get {
                return ResourceManager.GetString("__SYS_1062", resourceCulture);
            }
        }
        
        public static string __SYS_1063 {
            get {
                return ResourceManager.GetString("__SYS_1063", resourceCulture);
            }
        }
        
        public static string __SYS_1064 {
            get {
                return ResourceManager.GetString("__SYS_1064", resourceCulture);
            }
        }
        
        public static string __SYS_1065 {
            get {
                return ResourceManager.GetString("__SYS_1065", resourceCulture);
            }
        }
        
        public static string __SYS_1066 {
            get {
                return ResourceManager.GetString("__SYS_1066", resourceCulture);
            }
        }
        
        public static string __SYS_1067 {
            get {
                return ResourceManager.GetString("__SYS_1067", resourceCulture);
            }
        }
        
        public static string __SYS_1068 {
            get {
                return ResourceManager.GetString("__SYS_1068", resourceCulture);
            }
        }
        
        public static string __SYS_1069 {
            get {
                return ResourceManager.GetString("__SYS_1069", resourceCulture);
            }
        }
        
        public static string __SYS_1070 {
            get {
                return ResourceManager.GetString("__SYS_1070", resourceCulture);
            }
        }
        
        public static string __SYS_1071 {
            get {
                return ResourceManager.GetString("__SYS_1071", resourceCulture);
            }
        }
        
        public static string __SYS_1072 {
            get {
                return ResourceManager.GetString("__SYS_1072", resourceCulture);
            }
        }
        
        public static string __SYS_1073 {
            get {
                return ResourceManager.GetString("__SYS_1073", resourceCulture);
            }
        }
        
        public static string __SYS_1074 {
            get {
                return ResourceManager.GetString("__SYS_1074", resourceCulture);
            }
        }
        
        public static string __SYS_1075 {
            get {
                return ResourceManager.GetString("__SYS_1075", resourceCulture);
            }
        }
        
        public static string __SYS_1076 {
            get {
                return ResourceManager.GetString("__SYS_1076", resourceCulture);
            }
        }
        
        public static string __SYS_1077 {
            get {
                return ResourceManager.GetString("__SYS_1077", resourceCulture);
            }
        }
        
        public static string __SYS_1078 {
            get {
                return ResourceManager.GetString("__SYS_1078", resourceCulture);
            }
        }
        
        public static string __SYS_1079 {
            get {
                return ResourceManager.GetString("__SYS_1079", resourceCulture);
            }
        }
        
        public static string __SYS_1080 {
            get {
                return ResourceManager.GetString("__SYS_1080", resourceCulture);
            }
        }
        
        public static string __SYS_1081 {
            get {
                return ResourceManager.GetString("__SYS_1081", resourceCulture);
            }
        }
        
        public static string __SYS_1082 {
            get {
                return ResourceManager.GetString("__SYS_1082", resourceCulture);
            }
        }
        
        public static string __SYS_1083 {
            get {
                return ResourceManager.GetString("__SYS_1083", resourceCulture);
            }
        }
        
        public static string __SYS_1084 {
            get {
                return ResourceManager.GetString("__SYS_1084", resourceCulture);
            }
        }
        
        public static string __SYS_1085 {
            get {
                return ResourceManager.GetString("__SYS_1085", resourceCulture);
            }
        }
        
        public static string __SYS_1086 {
            get {
                return ResourceManager.GetString("__SYS_1086", resourceCulture);
            }
        }
        
        public static string __SYS_1087 {
            get {
                return ResourceManager.GetString("__SYS_1087", resourceCulture);
            }
        }
        
        public static string __SYS_1088 {
            get {
                return ResourceManager.GetString("__SYS_1088", resourceCulture);
            }
        }
        
        public static string __SYS_1089 {
            get {
                return ResourceManager.GetString("__SYS_1089", resourceCulture);
            }
        }
        
        public static string __SYS_1090 {
            get {
                return ResourceManager.GetString("__SYS_1090", resourceCulture);
            }
        }
        
        public static string __SYS_1091 {
            get {
                return ResourceManager.GetString("__SYS_1091", resourceCulture);
            }
        }
        
        public static string __SYS_1092 {
            get {
                return ResourceManager.GetString("__SYS_1092", resourceCulture);
            }
        }
        
        public static string __SYS_1093 {
            get {
                return ResourceManager.GetString("__SYS_1093", resourceCulture);
            }
        }
        
        public static string __SYS_1094 {
            get {
                return ResourceManager.GetString("__SYS_1094", resourceCulture);
            }
        }
        
        public static string __SYS_1095 {
            get {
                return ResourceManager.GetString("__SYS_1095", resourceCulture);
            }
        }
        
        public static string __SYS_1096 {
            get {
                return ResourceManager.GetString("__SYS_1096", resourceCulture);
            }
        }
        
        public static string __SYS_1097 {
            get {
                return ResourceManager.GetString("__SYS_1097", resourceCulture);
            }
        }
        
        public static string __SYS_1098 {
            get {
                return ResourceManager.GetString("__SYS_1098", resourceCulture);
            }
        }
        
        public static string __SYS_1099 {
            get {
                return ResourceManager.GetString("__SYS_1099", resourceCulture);
            }
        }
        
        public static string __SYS_1100 {
            get {
                return ResourceManager.GetString("__SYS_1100", resourceCulture);
            }
        }
        
        public static string __SYS_1101 {
            get {
                return ResourceManager.GetString("__SYS_1101", resourceCulture);
            }
        }
        
        public static string __SYS_1102 {
            get {
                return ResourceManager.GetString("__SYS_1102", resourceCulture);
            }
        }
        
        public static string __SYS_1103 {
            get {
                return ResourceManager.GetString("__SYS_1103", resourceCulture);
            }
        }
        
        public static string __SYS_1104 {
            get {
                return ResourceManager.GetString("__SYS_1104", resourceCulture);
            }
        }
        
        public static string __SYS_1105 {
            get {
                return ResourceManager.GetString("__SYS_1105", resourceCulture);
            }
        }
        
        public static string __SYS_1106 {
            get {
                return ResourceManager.GetString("__SYS_1106", resourceCulture);
            }
        }
        
        public static string __SYS_1107 {
            get {
                return ResourceManager.GetString("__SYS_1107", resourceCulture);
            }
        }
        
        public static string __SYS_1108 {
            get {
                return ResourceManager.GetString("__SYS_1108", resourceCulture);
            }
        }
        
        public static string __SYS_1109 {
            get {
                return ResourceManager.GetString("__SYS_1109", resourceCulture);
            }
        }
        
        public static string __SYS_1110 {
            get {
                return ResourceManager.GetString("__SYS_1110", resourceCulture);
            }
        }
        
        public static string __SYS_1111 {
            get {
                return ResourceManager.GetString("__SYS_1111", resourceCulture);
            }
        }
        
        public static string __SYS_1112 {
            get {
                return ResourceManager.GetString("__SYS_1112", resourceCulture);
            }
        }
        
        public static string __SYS_1113 {
            get {
                return ResourceManager.GetString("__SYS_1113", resourceCulture);
            }
        }
        
        public static string __SYS_1114 {
            get {
                return ResourceManager.GetString("__SYS_1114", resourceCulture);
            }
        }
        
        public static string __SYS_1115 {
            get {
                return ResourceManager.GetString("__SYS_1115", resourceCulture);
            }
        }
        
        public static string __SYS_1116 {
            get {
                return ResourceManager.GetString("__SYS_1116", resourceCulture);
            }
        }
        
        public static string __SYS_1117 {
            get {
                return ResourceManager.GetString("__SYS_1117", resourceCulture);
            }
        }
        
        public static string __SYS_1118 {
            get {
                return ResourceManager.GetString("__SYS_1118", resourceCulture);
            }
        }
        
        public static string __SYS_1119 {
            get {
                return ResourceManager.GetString("__SYS_1119", resourceCulture);
            }
        }
        
        public static string __SYS_1120 {
            get {
                return ResourceManager.GetString("__SYS_1120", resourceCulture);
            }
        }
        
        public static string __SYS_1121 {
            get {
                return ResourceManager.GetString("__SYS_1121", resourceCulture);
            }
        }
        
        public static string __SYS_1122 {
            get {
                return ResourceManager.GetString("__SYS_1122", resourceCulture);
            }
        }
        
        public static string __SYS_1123 {
            get {
                return ResourceManager.GetString("__SYS_1123", resourceCulture);
            }
        }
        
        public static string __SYS_1124 {
            get {
                return ResourceManager.GetString("__SYS_1124", resourceCulture);
            }
        }
        
        public static string __SYS_1125 {
            get {
                return ResourceManager.GetString("__SYS_1125", resourceCulture);
            }
        }
        
        public static string __SYS_1126 {
            get {
                return ResourceManager.GetString("__SYS_1126", resourceCulture);
            }
        }
        
        public static string __SYS_1127 {
            get {
                return ResourceManager.GetString("__SYS_1127", resourceCulture);
            }
        }
        
        public static string __SYS_1128 {
            get {
                return ResourceManager.GetString("__SYS_1128", resourceCulture);
            }
        }
        
        public static string __SYS_1129 {
            get {
                return ResourceManager.GetString("__SYS_1129", resourceCulture);
            }
        }
        
        public static string __SYS_1130 {
            get {
                return ResourceManager.GetString("__SYS_1130", resourceCulture);
            }
        }
        
        public static string __SYS_1131 {
            get {
                return ResourceManager.GetString("__SYS_1131", resourceCulture);
            }
        }
        
        public static string __SYS_1132 {
            get {
                return ResourceManager.GetString("__SYS_1132", resourceCulture);
            }
        }
        
        public static string __SYS_1133 {
            get {
                return ResourceManager.GetString("__SYS_1133", resourceCulture);
            }
        }
        
        public static string __SYS_1134 {
            get {
                return ResourceManager.GetString("__SYS_1134", resourceCulture);
            }
        }
        
        public static string __SYS_1135 {
            get {
                return ResourceManager.GetString("__SYS_1135", resourceCulture);
            }
        }
        
        public static string __SYS_1136 {
            get {
                return ResourceManager.GetString("__SYS_1136", resourceCulture);
            }
        }
        
        public static string __SYS_1137 {
            get {
                return ResourceManager.GetString("__SYS_1137", resourceCulture);
            }
        }
        
        public static string __SYS_1138 {
            get {
                return ResourceManager.GetString("__SYS_1138", resourceCulture);
            }
        }
        
        public static string __SYS_1139 {
            get {
                return ResourceManager.GetString("__SYS_1139", resourceCulture);
            }
        }
        
        public static string __SYS_1140 {
            get {
                return ResourceManager.GetString("__SYS_1140", resourceCulture);
            }
        }
        
        public static string __SYS_1141 {
            get {
                return ResourceManager.GetString("__SYS_1141", resourceCulture);
            }
        }
        
        public static string __SYS_1142 {
            get {
                return ResourceManager.GetString("__SYS_1142", resourceCulture);
            }
        }
        
        public static string __SYS_1143 {
            get {
                return ResourceManager.GetString("__SYS_1143", resourceCulture);
            }
        }
        
        public static string __SYS_1144 {
            get {
                return ResourceManager.GetString("__SYS_1144", resourceCulture);
            }
        }
        
        public static string __SYS_1145 {
            get {
                return ResourceManager.GetString("__SYS_1145", resourceCulture);
            }
        }
        
        public static string __SYS_1146 {
            get {
                return ResourceManager.GetString("__SYS_1146", resourceCulture);
            }
        }
        
        public static string __SYS_1147 {
            get {
                return ResourceManager.GetString("__SYS_1147", resourceCulture);
            }
        }
        
        public static string __SYS_1148 {
            get {
                return ResourceManager.GetString("__SYS_1148", resourceCulture);
            }
        }
        
        public static string __SYS_1149 {
            get {
                return ResourceManager.GetString("__SYS_1149", resourceCulture);
            }
        }
        
        public static string __SYS_1150 {
            get {
                return ResourceManager.GetString("__SYS_1150", resourceCulture);
            }
        }
        
        public static string __SYS_1151 {
            get {
                return ResourceManager.GetString("__SYS_1151", resourceCulture);
            }
        }
        
        public static string __SYS_1152 {
            get {
                return ResourceManager.GetString("__SYS_1152", resourceCulture);
            }
        }
        
        public static string __SYS_1153 {
            get {
                return ResourceManager.GetString("__SYS_1153", resourceCulture);
            }
        }
        
        public static string __SYS_1154 {
            get {
                return ResourceManager.GetString("__SYS_1154", resourceCulture);
            }
        }
        
        public static string __SYS_1155 {
            get {
                return ResourceManager.GetString("__SYS_1155", resourceCulture);
            }
        }
        
        public static string __SYS_1156 {
            get {
                return ResourceManager.GetString("__SYS_1156", resourceCulture);
            }
        }
      
      public static string __SYS_1157 {
        get {
          return ResourceManager.GetString("__SYS_1157", resourceCulture);
        }
      }
      
      public static string __SYS_1158 {
        get {
          return ResourceManager.GetString("__SYS_1158", resourceCulture);
        }
      }
      
      public static string __SYS_1159 {
        get {
          return ResourceManager.GetString("__SYS_1159", resourceCulture);
        }
      }
      
      public static string __SYS_1160 {
        get {
          return ResourceManager.GetString("__SYS_1160", resourceCulture);
        }
      }
      
      public static string __SYS_1161 {
        get {
          return ResourceManager.GetString("__SYS_1161", resourceCulture);
        }
      }
      
      public static string __SYS_1162 {
        get {
          return ResourceManager.GetString("__SYS_1162", resourceCulture);
        }
      }
      
      public static string __SYS_1163 {
        get {
          return ResourceManager.GetString("__SYS_1163", resourceCulture);
        }
      }
      
      public static string __SYS_1164 {
        get {
          return ResourceManager.GetString("__SYS_1164", resourceCulture);
        }
      }
      
      public static string __SYS_1165 {
        get {
          return ResourceManager.GetString("__SYS_1165", resourceCulture);
        }
      }
      
      public static string __SYS_1166 {
        get {
          return ResourceManager.GetString("__SYS_1166", resourceCulture);
        }
      }
      
      public static string __SYS_1167 {
        get {
          return ResourceManager.GetString("__SYS_1167", resourceCulture);
        }
      }
      
      public static string __SYS_1168 {
        get {
          return ResourceManager.GetString("__SYS_1168", resourceCulture);
        }
      }
      
      public static string __SYS_1169 {
        get {
          return ResourceManager.GetString("__SYS_1169", resourceCulture);
        }
      }
      
      public static string __SYS_1170 {
        get {
          return ResourceManager.GetString("__SYS_1170", resourceCulture);
        }
      }
      
      public static string __SYS_1171 {
        get {
          return ResourceManager.GetString("__SYS_1171", resourceCulture);
        }
      }
      
      public static string __SYS_1172 {
        get {
          return ResourceManager.GetString("__SYS_1172", resourceCulture);
        }
      }
      
      public static string __SYS_1173 {
        get {
          return ResourceManager.GetString("__SYS_1173", resourceCulture);
        }
      }
      
      public static string __SYS_1174 {
        get {
          return ResourceManager.GetString("__SYS_1174", resourceCulture);
        }
      }
      
      public static string __SYS_1175 {
        get {
          return ResourceManager.GetString("__SYS_1175", resourceCulture);
        }
      }
      
      public static string __SYS_1176 {
        get {
          return ResourceManager.GetString("__SYS_1176", resourceCulture);
        }
      }
      
      public static string __SYS_1177 {
        get {
          return ResourceManager.GetString("__SYS_1177", resourceCulture);
        }
      }
      
      public static string __SYS_1178 {
        get {
          return ResourceManager.GetString("__SYS_1178", resourceCulture);
        }
      }
      
      public static string __SYS_1179 {
        get {
          return ResourceManager.GetString("__SYS_1179", resourceCulture);
        }
      }
      
      public static string __SYS_1180 {
        get {
          return ResourceManager.GetString("__SYS_1180", resourceCulture);
        }
      }
      
      public static string __SYS_1181 {
        get {
          return ResourceManager.GetString("__SYS_1181", resourceCulture);
        }
      }
      
      public static string __SYS_1182 {
        get {
          return ResourceManager.GetString("__SYS_1182", resourceCulture);
        }
      }
      
      public static string __SYS_1183 {
        get {
          return ResourceManager.GetString("__SYS_1183", resourceCulture);
        }
      }
      
      public static string __SYS_1184 {
        get {
          return ResourceManager.GetString("__SYS_1184", resourceCulture);
        }
      }
      
      public static string __SYS_1185 {
        get {
          return ResourceManager.GetString("__SYS_1185", resourceCulture);
        }
      }
      
      public static string __SYS_1186 {
        get {
          return ResourceManager.GetString("__SYS_1186", resourceCulture);
        }
      }
      
      public static string __SYS_1187 {
        get {
          return ResourceManager.GetString("__SYS_1187", resourceCulture);
        }
      }
      
      public static string __SYS_1188 {
        get {
          return ResourceManager.GetString("__SYS_1188", resourceCulture);
        }
      }
      
      public static string __SYS_1189 {
        get {
          return ResourceManager.GetString("__SYS_1189", resourceCulture);
        }
      }
      
      public static string __SYS_1190 {
        get {
          return ResourceManager.GetString("__SYS_1190", resourceCulture);
        }
      }
      
      public static string __SYS_1191 {
        get {
          return ResourceManager.GetString("__SYS_1191", resourceCulture);
        }
      }
      
      public static string __SYS_1192 {
        get {
          return ResourceManager.GetString("__SYS_1192", resourceCulture);
        }
      }
      
      public static string __SYS_1193 {
        get {
          return ResourceManager.GetString("__SYS_1193", resourceCulture);
        }
      }
      
      public static string __SYS_1194 {
        get {
          return ResourceManager.GetString("__SYS_1194", resourceCulture);
        }
      }
      
      public static string __SYS_1195 {
        get {
          return ResourceManager.GetString("__SYS_1195", resourceCulture);
        }
      }
      
      public static string __SYS_1196 {
        get {
          return ResourceManager.GetString("__SYS_1196", resourceCulture);
        }
      }
      
      public static string __SYS_1197 {
        get {
          return ResourceManager.GetString("__SYS_1197", resourceCulture);
        }
      }
      
      public static string __SYS_1198 {
        get {
          return ResourceManager.GetString("__SYS_1198", resourceCulture);
        }
      }
      
      public static string __SYS_1199 {
        get {
          return ResourceManager.GetString("__SYS_1199", resourceCulture);
        }
      }
      
      public static string __SYS_1200 {
        get {
          return ResourceManager.GetString("__SYS_1200", resourceCulture);
        }
      }
      
      public static string __SYS_1201 {
        get {
          return ResourceManager.GetString("__SYS_1201", resourceCulture);
        }
      }
      
      public static string __SYS_1202 {
        get {
          return ResourceManager.GetString("__SYS_1202", resourceCulture);
        }
      }
      
      public static string __SYS_1203 {
        get {
          return ResourceManager.GetString("__SYS_1203", resourceCulture);
        }
      }
      
      public static string __SYS_1204 {
        get {
          return ResourceManager.GetString("__SYS_1204", resourceCulture);
        }
      }
      
      public static string __SYS_1205 {
        get {
          return ResourceManager.GetString("__SYS_1205", resourceCulture);
        }
      }
      
      public static string __SYS_1206 {
        get {
          return ResourceManager.GetString("__SYS_1206", resourceCulture);
        }
      }
      
      public static string __SYS_1207 {
        get {
          return ResourceManager.GetString("__SYS_1207", resourceCulture);
        }
      }
      
      public static string __SYS_1208 {
        get {
          return ResourceManager.GetString("__SYS_1208", resourceCulture);
        }
      }
      
      public static string __SYS_1209 {
        get {
          return ResourceManager.GetString("__SYS_1209", resourceCulture);
        }
      }
      
      public static string __SYS_1210 {
        get {
          return ResourceManager.GetString("__SYS_1210", resourceCulture);
        }
      }
      
      public static string __SYS_1211 {
        get {
          return ResourceManager.GetString("__SYS_1211", resourceCulture);
        }
      }
      
      public static string __SYS_1212 {
        get {
          return ResourceManager.GetString("__SYS_1212", resourceCulture);
        }
      }
      
      public static string __SYS_1213 {
        get {
          return ResourceManager.GetString("__SYS_1213", resourceCulture);
        }
      }
      
      public static string __SYS_1214 {
        get {
          return ResourceManager.GetString("__SYS_1214", resourceCulture);
        }
      }
      
      public static string __SYS_1215 {
        get {
          return ResourceManager.GetString("__SYS_1215", resourceCulture);
        }
      }
      
      public static string __SYS_1216 {
        get {
          return ResourceManager.GetString("__SYS_1216", resourceCulture);
        }
      }
      
      public static string __SYS_1217 {
        get {
          return ResourceManager.GetString("__SYS_1217", resourceCulture);
        }
      }
      
      public static string __SYS_1218 {
        get {
          return ResourceManager.GetString("__SYS_1218", resourceCulture);
        }
      }
      
      public static string __SYS_1219 {
        get {
          return ResourceManager.GetString("__SYS_1219", resourceCulture);
        }
      }
      
      public static string __SYS_1220 {
        get {
          return ResourceManager.GetString("__SYS_1220", resourceCulture);
        }
      }
      
      public static string __SYS_1221 {
        get {
          return ResourceManager.GetString("__SYS_1221", resourceCulture);
        }
      }
      
      public static string __SYS_1222 {
        get {
          return ResourceManager.GetString("__SYS_1222", resourceCulture);
        }
      }
      
      public static string __SYS_1223 {
        get {
          return ResourceManager.GetString("__SYS_1223", resourceCulture);
        }
      }
      
      public static string __SYS_1224 {
        get {
          return ResourceManager.GetString("__SYS_1224", resourceCulture);
        }
      }
      
      public static string __SYS_1225 {
        get {
          return ResourceManager.GetString("__SYS_1225", resourceCulture);
        }
      }
      
      public static string __SYS_1226 {
        get {
          return ResourceManager.GetString("__SYS_1226", resourceCulture);
        }
      }
      
      public static string __SYS_1227 {
        get {
          return ResourceManager.GetString("__SYS_1227", resourceCulture);
        }
      }
      
      public static string __SYS_1228 {
        get {
          return ResourceManager.GetString("__SYS_1228", resourceCulture);
        }
      }
      
      public static string __SYS_1229 {
        get {
          return ResourceManager.GetString("__SYS_1229", resourceCulture);
        }
      }
      
      public static string __SYS_1230 {
        get {
          return ResourceManager.GetString("__SYS_1230", resourceCulture);
        }
      }
      
      public static string __SYS_1231 {
        get {
          return ResourceManager.GetString("__SYS_1231", resourceCulture);
        }
      }
      
      public static string __SYS_1232 {
        get {
          return ResourceManager.GetString("__SYS_1232", resourceCulture);
        }
      }
    }
}
