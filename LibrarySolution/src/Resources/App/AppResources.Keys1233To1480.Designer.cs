namespace LibrarySolution.Resources.App {
    public partial class AppResources {
        
        public static string __SYS_1233 {
            get {
                return ResourceManager.GetString("__SYS_1233", resourceCulture);
            }
        }
        
        public static string __SYS_1234 {
            get {
                return ResourceManager.GetString("__SYS_1234", resourceCulture);
            }
        }
        
        public static string __SYS_1235 {
            get {
                return ResourceManager.GetString("__SYS_1235", resourceCulture);
            }
        }
        
        public static string __SYS_1236 {
            get {
                return ResourceManager.GetString("__SYS_1236", resourceCulture);
            }
        }
        
        public static string __SYS_1237 {
            get {
                return ResourceManager.GetString("__SYS_1237", resourceCulture);
            }
        }
        
        public static string __SYS_1238 {
            get {
                return ResourceManager.GetString("__SYS_1238", resourceCulture);
            }
        }
        
        public static string __SYS_1239 {
            get {
                return ResourceManager.GetString("__SYS_1239", resourceCulture);
            }
        }
        
        public static string __SYS_1240 {
            get {
                return ResourceManager.GetString("__SYS_1240", resourceCulture);
            }
        }
        
        public static string __SYS_1241 {
            get {
                return ResourceManager.GetString("__SYS_1241", resourceCulture);
            }
        }
        
        public static string __SYS_1242 {
            get {
                return ResourceManager.GetString("__SYS_1242", resourceCulture);
            }
        }
        
        public static string __SYS_1243 {
            get {
                return ResourceManager.GetString("__SYS_1243", resourceCulture);
            }
        }
        
        public static string __SYS_1244 {
            get {
                return ResourceManager.GetString("__SYS_1244", resourceCulture);
            }
        }
        
        public static string __SYS_1245 {
            get {
                return ResourceManager.GetString("__SYS_1245", resourceCulture);
            }
        }
        
        public static string __SYS_1246 {
            get {
                return ResourceManager.GetString("__SYS_1246", resourceCulture);
            }
        }
        
        public static string __SYS_1247 {
            get {
                return ResourceManager.GetString("__SYS_1247", resourceCulture);
            }
        }
        
        public static string __SYS_1248 {
            get {
                return ResourceManager.GetString("__SYS_1248", resourceCulture);
            }
        }
        
        public static string __SYS_1249 {
            get {
                return ResourceManager.GetString("__SYS_1249", resourceCulture);
            }
        }
        
        public static string __SYS_1250 {
            get {
                return ResourceManager.GetString("__SYS_1250", resourceCulture);
            }
        }
        
        public static string __SYS_1251 {
            get {
                return ResourceManager.GetString("__SYS_1251", resourceCulture);
            }
        }
        
        public static string __SYS_1252 {
            get {
                return ResourceManager.GetString("__SYS_1252", resourceCulture);
            }
        }
        
        public static string __SYS_1253 {
            get {
                return ResourceManager.GetString("__SYS_1253", resourceCulture);
            }
        }
        
        public static string __SYS_1254 {
            get {
                return ResourceManager.GetString("__SYS_1254", resourceCulture);
            }
        }
        
        public static string __SYS_1255 {
            get {
                return ResourceManager.GetString("__SYS_1255", resourceCulture);
            }
        }
        
        public static string __SYS_1256 {
            get {
                return ResourceManager.GetString("__SYS_1256", resourceCulture);
            }
        }
        
        public static string __SYS_1257 {
            get {
                return ResourceManager.GetString("__SYS_1257", resourceCulture);
            }
        }
        
        public static string __SYS_1258 {
            get {
                return ResourceManager.GetString("__SYS_1258", resourceCulture);
            }
        }
        
        public static string __SYS_1259 {
            get {
                return ResourceManager.GetString("__SYS_1259", resourceCulture);
            }
        }
        
        public static string __SYS_1260 {
            get {
                return ResourceManager.GetString("__SYS_1260", resourceCulture);
            }
        }
        
        public static string __SYS_1261 {
            get {
                return ResourceManager.GetString("__SYS_1261", resourceCulture);
            }
        }
        
        public static string __SYS_1262 {
            get {
                return ResourceManager.GetString("__SYS_1262", resourceCulture);
            }
        }
        
        public static string __SYS_1263 {
            get {
                return ResourceManager.GetString("__SYS_1263", resourceCulture);
            }
        }
        
        public static string __SYS_1264 {
            get {
                return ResourceManager.GetString("__SYS_1264", resourceCulture);
            }
        }
        
        public static string __SYS_1265 {
            get {
                return ResourceManager.GetString("__SYS_1265", resourceCulture);
            }
        }
        
        public static string __SYS_1266 {
            get {
                return ResourceManager.GetString("__SYS_1266", resourceCulture);
            }
        }
        
        public static string __SYS_1267 {
            get {
                return ResourceManager.GetString("__SYS_1267", resourceCulture);
            }
        }
        
        public static string __SYS_1268 {
            get {
                return ResourceManager.GetString("__SYS_1268", resourceCulture);
            }
        }
        
        public static string __SYS_1269 {
            get {
                return ResourceManager.GetString("__SYS_1269", resourceCulture);
            }
        }
        
        public static string __SYS_1270 {
            get {
                return ResourceManager.GetString("__SYS_1270", resourceCulture);
            }
        }
        
        public static string __SYS_1271 {
            get {
                return ResourceManager.GetString("__SYS_1271", resourceCulture);
            }
        }
        
        public static string __SYS_1272 {
            get {
                return ResourceManager.GetString("__SYS_1272", resourceCulture);
            }
        }
        
        public static string __SYS_1273 {
            get {
                return ResourceManager.GetString("__SYS_1273", resourceCulture);
            }
        }
        
        public static string __SYS_1274 {
            get {
                return ResourceManager.GetString("__SYS_1274", resourceCulture);
            }
        }
        
        public static string __SYS_1275 {
            get {
                return ResourceManager.GetString("__SYS_1275", resourceCulture);
            }
        }
        
        public static string __SYS_1276 {
            get {
                return ResourceManager.GetString("__SYS_1276", resourceCulture);
            }
        }
        
        public static string __SYS_1277 {
            get {
                return ResourceManager.GetString("__SYS_1277", resourceCulture);
            }
        }
        
        public static string __SYS_1278 {
            get {
                return ResourceManager.GetString("__SYS_1278", resourceCulture);
            }
        }
        
        public static string __SYS_1279 {
            get {
                return ResourceManager.GetString("__SYS_1279", resourceCulture);
            }
        }
        
        public static string __SYS_1280 {
            get {
                return ResourceManager.GetString("__SYS_1280", resourceCulture);
            }
        }
        
        public static string __SYS_1281 {
            get {
                return ResourceManager.GetString("__SYS_1281", resourceCulture);
            }
        }
        
        public static string __SYS_1282 {
            get {
                return ResourceManager.GetString("__SYS_1282", resourceCulture);
            }
        }
        
        public static string __SYS_1283 {
            get {
                return ResourceManager.GetString("__SYS_1283", resourceCulture);
            }
        }
        
        public static string __SYS_1284 {
            get {
                return ResourceManager.GetString("__SYS_1284", resourceCulture);
            }
        }
        
        public static string __SYS_1285 {
            get {
                return ResourceManager.GetString("__SYS_1285", resourceCulture);
            }
        }
        
        public static string __SYS_1286 {
            get {
                return ResourceManager.GetString("__SYS_1286", resourceCulture);
            }
        }
        
        public static string __SYS_1287 {
            get {
                return ResourceManager.GetString("__SYS_1287", resourceCulture);
            }
        }
        
        public static string __SYS_1288 {
            get {
                return ResourceManager.GetString("__SYS_1288", resourceCulture);
            }
        }
        
        public static string __SYS_1289 {
            get {
                return ResourceManager.GetString("__SYS_1289", resourceCulture);
            }
        }
        
        public static string __SYS_1290 {
            get {
                return ResourceManager.GetString("__SYS_1290", resourceCulture);
            }
        }
        
        public static string __SYS_1291 {
            get {
                return ResourceManager.GetString("__SYS_1291", resourceCulture);
            }
        }
        
        public static string __SYS_1292 {
            get {
                return ResourceManager.GetString("__SYS_1292", resourceCulture);
            }
        }
        
        public static string __SYS_1293 {
            get {
                return ResourceManager.GetString("__SYS_1293", resourceCulture);
            }
        }
        
        public static string __SYS_1294 {
            get {
                return ResourceManager.GetString("__SYS_1294", resourceCulture);
            }
        }
        
        public static string __SYS_1295 {
            get {
                return ResourceManager.GetString("__SYS_1295", resourceCulture);
            }
        }
        
        public static string __SYS_1296 {
            get {
                return ResourceManager.GetString("__SYS_1296", resourceCulture);
            }
        }
        
        public static string __SYS_1297 {
            get {
                return ResourceManager.GetString("__SYS_1297", resourceCulture);
            }
        }
        
        public static string __SYS_1298 {
            get {
                return ResourceManager.GetString("__SYS_1298", resourceCulture);
            }
        }
        
        public static string __SYS_1299 {
            get {
                return ResourceManager.GetString("__SYS_1299", resourceCulture);
            }
        }
        
        public static string __SYS_1300 {
            get {
                return ResourceManager.GetString("__SYS_1300", resourceCulture);
            }
        }
        
        public static string __SYS_1301 {
            get {
                return ResourceManager.GetString("__SYS_1301", resourceCulture);
            }
        }
        
        public static string __SYS_1302 {
            get {
                return ResourceManager.GetString("__SYS_1302", resourceCulture);
            }
        }
        
        public static string __SYS_1303 {
            get {
                return ResourceManager.GetString("__SYS_1303", resourceCulture);
            }
        }
        
        public static string __SYS_1304 {
            get {
                return ResourceManager.GetString("__SYS_1304", resourceCulture);
            }
        }
        
        public static string __SYS_1305 {
            get {
                return ResourceManager.GetString("__SYS_1305", resourceCulture);
            }
        }
        
        public static string __SYS_1306 {
            get {
                return ResourceManager.GetString("__SYS_1306", resourceCulture);
            }
        }
        
        public static string __SYS_1307 {
            get {
                return ResourceManager.GetString("__SYS_1307", resourceCulture);
            }
        }
        
        public static string __SYS_1308 {
            get {
                return ResourceManager.GetString("__SYS_1308", resourceCulture);
            }
        }
        
        public static string __SYS_1309 {
            get {
                return ResourceManager.GetString("__SYS_1309", resourceCulture);
            }
        }
        
        public static string __SYS_1310 {
            get {
                return ResourceManager.GetString("__SYS_1310", resourceCulture);
            }
        }
        
        public static string __SYS_1311 {
            get {
                return ResourceManager.GetString("__SYS_1311", resourceCulture);
            }
        }
        
        public static string __SYS_1312 {
            get {
                return ResourceManager.GetString("__SYS_1312", resourceCulture);
            }
        }
        
        public static string __SYS_1313 {
            get {
                return ResourceManager.GetString("__SYS_1313", resourceCulture);
            }
        }
        
        public static string __SYS_1314 {
            get {
                return ResourceManager.GetString("__SYS_1314", resourceCulture);
            }
        }
        
        public static string __SYS_1315 {
            get {
                return ResourceManager.GetString("__SYS_1315", resourceCulture);
            }
        }
        
        public static string __SYS_1316 {
            get {
                return ResourceManager.GetString("__SYS_1316", resourceCulture);
            }
        }
        
        public static string __SYS_1317 {
            get {
                return ResourceManager.GetString("__SYS_1317", resourceCulture);
            }
        }
        
        public static string __SYS_1318 {
            get {
                return ResourceManager.GetString("__SYS_1318", resourceCulture);
            }
        }
        
        public static string __SYS_1319 {
            get {
                return ResourceManager.GetString("__SYS_1319", resourceCulture);
            }
        }
        
        public static string __SYS_1320 {
            get {
                return ResourceManager.GetString("__SYS_1320", resourceCulture);
            }
        }
        
        public static string __SYS_1321 {
            get {
                return ResourceManager.GetString("__SYS_1321", resourceCulture);
            }
        }
        
        public static string __SYS_1322 {
            get {
                return ResourceManager.GetString("__SYS_1322", resourceCulture);
            }
        }
        
        public static string __SYS_1323 {
            get {
                return ResourceManager.GetString("__SYS_1323", resourceCulture);
            }
        }
        
        public static string __SYS_1324 {
            get {
                return ResourceManager.GetString("__SYS_1324", resourceCulture);
            }
        }
        
        public static string __SYS_1325 {
            get {
                return ResourceManager.GetString("__SYS_1325", resourceCulture);
            }
        }
        
        public static string __SYS_1326 {
            get {
                return ResourceManager.GetString("__SYS_1326", resourceCulture);
            }
        }
        
        public static string __SYS_1327 {
            get {
                return ResourceManager.GetString("__SYS_1327", resourceCulture);
            }
        }
        
        public static string __SYS_1328 {
            get {
                return ResourceManager.GetString("__SYS_1328", resourceCulture);
            }
        }
        
        public static string __SYS_1329 {
            get {
                return ResourceManager.GetString("__SYS_1329", resourceCulture);
            }
        }
        
        public static string __SYS_1330 {
            get {
                return ResourceManager.GetString("__SYS_1330", resourceCulture);
            }
        }
        
        public static string __SYS_1331 {
            get {
                return ResourceManager.GetString("__SYS_1331", resourceCulture);
            }
        }
        
        public static string __SYS_1332 {
            get {
                return ResourceManager.GetString("__SYS_1332", resourceCulture);
            }
        }
        
        public static string __SYS_1333 {
            get {
                return ResourceManager.GetString("__SYS_1333", resourceCulture);
            }
        }
        
        public static string __SYS_1334 {
            get {
                return ResourceManager.GetString("__SYS_1334", resourceCulture);
            }
        }
        
        public static string __SYS_1335 {
            get {
                return ResourceManager.GetString("__SYS_1335", resourceCulture);
            }
        }
        
        public static string __SYS_1336 {
            get {
                return ResourceManager.GetString("__SYS_1336", resourceCulture);
            }
        }
        
        public static string __SYS_1337 {
            get {
                return ResourceManager.GetString("__SYS_1337", resourceCulture);
            }
        }
        
        public static string __SYS_1338 {
            get {
                return ResourceManager.GetString("__SYS_1338", resourceCulture);
            }
        }
        
        public static string __SYS_1339 {
            get {
                return ResourceManager.GetString("__SYS_1339", resourceCulture);
            }
        }
        
        public static string __SYS_1340 {
            get {
                return ResourceManager.GetString("__SYS_1340", resourceCulture);
            }
        }
        
        public static string __SYS_1341 {
            get {
                return ResourceManager.GetString("__SYS_1341", resourceCulture);
            }
        }
        
        public static string __SYS_1342 {
            get {
                return ResourceManager.GetString("__SYS_1342", resourceCulture);
            }
        }
        
        public static string __SYS_1343 {
            get {
                return ResourceManager.GetString("__SYS_1343", resourceCulture);
            }
        }
        
        public static string __SYS_1344 {
            get {
                return ResourceManager.GetString("__SYS_1344", resourceCulture);
            }
        }
        
        public static string __SYS_1345 {
            get {
                return ResourceManager.GetString("__SYS_1345", resourceCulture);
            }
        }
        
        public static string __SYS_1346 {
            get {
                return ResourceManager.GetString("__SYS_1346", resourceCulture);
            }
        }
        
        public static string __SYS_1347 {
            get {
                return ResourceManager.GetString("__SYS_1347", resourceCulture);
            }
        }
        
        public static string __SYS_1348 {
            get {
                return ResourceManager.GetString("__SYS_1348", resourceCulture);
            }
        }
        
        public static string __SYS_1349 {
            get {
                return ResourceManager.GetString("__SYS_1349", resourceCulture);
            }
        }
        
        public static string __SYS_1350 {
            get {
                return ResourceManager.GetString("__SYS_1350", resourceCulture);
            }
        }
        
        public static string __SYS_1351 {
            get {
                return ResourceManager.GetString("__SYS_1351", resourceCulture);
            }
        }
        
        public static string __SYS_1352 {
            get {
                return ResourceManager.GetString("__SYS_1352", resourceCulture);
            }
        }
        
        public static string __SYS_1353 {
            get {
                return ResourceManager.GetString("__SYS_1353", resourceCulture);
            }
        }
        
        public static string __SYS_1354 {
            get {
                return ResourceManager.GetString("__SYS_1354", resourceCulture);
            }
        }
        
        public static string __SYS_1355 {
            get {
                return ResourceManager.GetString("__SYS_1355", resourceCulture);
            }
        }
        
        public static string __SYS_1356 {
            get {
                return ResourceManager.GetString("__SYS_1356", resourceCulture);
            }
        }
        
        public static string __SYS_1357 {
            get {
                return ResourceManager.GetString("__SYS_1357", resourceCulture);
            }
        }
        
        public static string __SYS_1358 {
            get {
                return ResourceManager.GetString("__SYS_1358", resourceCulture);
            }
        }
        
        public static string __SYS_1359 {
            get {
                return ResourceManager.GetString("__SYS_1359", resourceCulture);
            }
        }
        
        public static string __SYS_1360 {
            get {
                return ResourceManager.GetString("__SYS_1360", resourceCulture);
            }
        }
        
        public static string __SYS_1361 {
            get {
                return ResourceManager.GetString("__SYS_1361", resourceCulture);
            }
        }
        
        public static string __SYS_1362 {
            get {
                return ResourceManager.GetString("__SYS_1362", resourceCulture);
            }
        }
        
        public static string __SYS_1363 {
            get {
                return ResourceManager.GetString("__SYS_1363", resourceCulture);
            }
        }
        
        public static string __SYS_1364 {
            get {
                return ResourceManager.GetString("__SYS_1364", resourceCulture);
            }
        }
        
        public static string __SYS_1365 {
            get {
                return ResourceManager.GetString("__SYS_1365", resourceCulture);
            }
        }
        
        public static string __SYS_1366 {
            get {
                return ResourceManager.GetString("__SYS_1366", resourceCulture);
            }
        }
        
        public static string __SYS_1367 {
            get {
                return ResourceManager.GetString("__SYS_1367", resourceCulture);
            }
        }
        
        public static string __SYS_1368 {
            get {
                return ResourceManager.GetString("__SYS_1368", resourceCulture);
            }
        }
        
        public static string __SYS_1369 {
            get {
                return ResourceManager.GetString("__SYS_1369", resourceCulture);
            }
        }
        
        public static string __SYS_1370 {
            get {
                return ResourceManager.GetString("__SYS_1370", resourceCulture);
            }
        }
        
        public static string __SYS_1371 {
            get {
                return ResourceManager.GetString("__SYS_1371", resourceCulture);
            }
        }
        
        public static string __SYS_1372 {
            get {
                return ResourceManager.GetString("__SYS_1372", resourceCulture);
            }
        }
        
        public static string __SYS_1373 {
            get {
                return ResourceManager.GetString("__SYS_1373", resourceCulture);
            }
        }
        
        public static string __SYS_1374 {
            get {
                return ResourceManager.GetString("__SYS_1374", resourceCulture);
            }
        }
        
        public static string __SYS_1375 {
            get {
                return ResourceManager.GetString("__SYS_1375", resourceCulture);
            }
        }
        
        public static string __SYS_1376 {
            get {
                return ResourceManager.GetString("__SYS_1376", resourceCulture);
            }
        }
        
        public static string __SYS_1377 {
            get {
                return ResourceManager.GetString("__SYS_1377", resourceCulture);
            }
        }
        
        public static string __SYS_1378 {
            get {
                return ResourceManager.GetString("__SYS_1378", resourceCulture);
            }
        }
        
        public static string __SYS_1379 {
            get {
                return ResourceManager.GetString("__SYS_1379", resourceCulture);
            }
        }
        
        public static string __SYS_1380 {
            get {
                return ResourceManager.GetString("__SYS_1380", resourceCulture);
            }
        }
        
        public static string __SYS_1381 {
            get {
                return ResourceManager.GetString("__SYS_1381", resourceCulture);
            }
        }
        
        public static string __SYS_1382 {
            get {
                return ResourceManager.GetString("__SYS_1382", resourceCulture);
            }
        }
        
        public static string __SYS_1383 {
            get {
                return ResourceManager.GetString("__SYS_1383", resourceCulture);
            }
        }
        
        public static string __SYS_1384 {
            get {
                return ResourceManager.GetString("__SYS_1384", resourceCulture);
            }
        }
        
        public static string __SYS_1385 {
            get {
                return ResourceManager.GetString("__SYS_1385", resourceCulture);
            }
        }
        
        public static string __SYS_1386 {
            get {
                return ResourceManager.GetString("__SYS_1386", resourceCulture);
            }
        }
        
        public static string __SYS_1387 {
            get {
                return ResourceManager.GetString("__SYS_1387", resourceCulture);
            }
        }
        
        public static string __SYS_1388 {
            get {
                return ResourceManager.GetString("__SYS_1388", resourceCulture);
            }
        }
        
        public static string __SYS_1389 {
            get {
                return ResourceManager.GetString("__SYS_1389", resourceCulture);
            }
        }
        
        public static string __SYS_1390 {
            get {
                return ResourceManager.GetString("__SYS_1390", resourceCulture);
            }
        }
        
        public static string __SYS_1391 {
            get {
                return ResourceManager.GetString("__SYS_1391", resourceCulture);
            }
        }
        
        public static string __SYS_1392 {
            get {
                return ResourceManager.GetString("__SYS_1392", resourceCulture);
            }
        }
        
        public static string __SYS_1393 {
            get {
                return ResourceManager.GetString("__SYS_1393", resourceCulture);
            }
        }
        
        public static string __SYS_1394 {
            get {
                return ResourceManager.GetString("__SYS_1394", resourceCulture);
            }
        }
        
        public static string __SYS_1395 {
            get {
                return ResourceManager.GetString("__SYS_1395", resourceCulture);
            }
        }
        
        public static string __SYS_1396 {
            get {
                return ResourceManager.GetString("__SYS_1396", resourceCulture);
            }
        }
        
        public static string __SYS_1397 {
            get {
                return ResourceManager.GetString("__SYS_1397", resourceCulture);
            }
        }
        
        public static string __SYS_1398 {
            get {
                return ResourceManager.GetString("__SYS_1398", resourceCulture);
            }
        }
        
        public static string __SYS_1399 {
            get {
                return ResourceManager.GetString("__SYS_1399", resourceCulture);
            }
        }
        
        public static string __SYS_1400 {
            get {
                return ResourceManager.GetString("__SYS_1400", resourceCulture);
            }
        }
        
        public static string __SYS_1401 {
            get {
                return ResourceManager.GetString("__SYS_1401", resourceCulture);
            }
        }
        
        public static string __SYS_1402 {
            get {
                return ResourceManager.GetString("__SYS_1402", resourceCulture);
            }
        }
        
        public static string __SYS_1403 {
            get {
                return ResourceManager.GetString("__SYS_1403", resourceCulture);
            }
        }
        
        public static string __SYS_1404 {
            get {
                return ResourceManager.GetString("__SYS_1404", resourceCulture);
            }
        }
        
        public static string __SYS_1405 {
            get {
                return ResourceManager.GetString("__SYS_1405", resourceCulture);
            }
        }
        
        public static string __SYS_1406 {
            get {
                return ResourceManager.GetString("__SYS_1406", resourceCulture);
            }
        }
        
        public static string __SYS_1407 {
            get {
                return ResourceManager.GetString("__SYS_1407", resourceCulture);
            }
        }
        
        public static string __SYS_1408 {
            get {
                return ResourceManager.GetString("__SYS_1408", resourceCulture);
            }
        }
        
        public static string __SYS_1409 {
            get {
                return ResourceManager.GetString("__SYS_1409", resourceCulture);
            }
        }
        
        public static string __SYS_1410 {
            get {
                return ResourceManager.GetString("__SYS_1410", resourceCulture);
            }
        }
        
        public static string __SYS_1411 {
            get {
                return ResourceManager.GetString("__SYS_1411", resourceCulture);
            }
        }
        
        public static string __SYS_1412 {
            get {
                return ResourceManager.GetString("__SYS_1412", resourceCulture);
            }
        }
        
        public static string __SYS_1413 {
            get {
                return ResourceManager.GetString("__SYS_1413", resourceCulture);
            }
        }
        
        public static string __SYS_1414 {
            get {
                return ResourceManager.GetString("__SYS_1414", resourceCulture);
            }
        }
        
        public static string __SYS_1415 {
            get {
                return ResourceManager.GetString("__SYS_1415", resourceCulture);
            }
        }
        
        public static string __SYS_1416 {
            get {
                return ResourceManager.GetString("__SYS_1416", resourceCulture);
            }
        }
        
        public static string __SYS_1417 {
            get {
                return ResourceManager.GetString("__SYS_1417", resourceCulture);
            }
        }
        
        public static string __SYS_1418 {
            get {
                return ResourceManager.GetString("__SYS_1418", resourceCulture);
            }
        }
        
        public static string __SYS_1419 {
            get {
                return ResourceManager.GetString("__SYS_1419", resourceCulture);
            }
        }
        
        public static string __SYS_1420 {
            get {
                return ResourceManager.GetString("__SYS_1420", resourceCulture);
            }
        }
        
        public static string __SYS_1421 {
            get {
                return ResourceManager.GetString("__SYS_1421", resourceCulture);
            }
        }
        
        public static string __SYS_1422 {
            get {
                return ResourceManager.GetString("__SYS_1422", resourceCulture);
            }
        }
        
        public static string __SYS_1423 {
            get {
                return ResourceManager.GetString("__SYS_1423", resourceCulture);
            }
        }
        
        public static string __SYS_1424 {
            get {
                return ResourceManager.GetString("__SYS_1424", resourceCulture);
            }
        }
        
        public static string __SYS_1425 {
            get {
                return ResourceManager.GetString("__SYS_1425", resourceCulture);
            }
        }
        
        public static string __SYS_1426 {
            get {
                return ResourceManager.GetString("__SYS_1426", resourceCulture);
            }
        }
        
        public static string __SYS_1427 {
            get {
                return ResourceManager.GetString("__SYS_1427", resourceCulture);
            }
        }
        
        public static string __SYS_1428 {
            get {
                return ResourceManager.GetString("__SYS_1428", resourceCulture);
            }
        }
        
        public static string __SYS_1429 {
            get {
                return ResourceManager.GetString("__SYS_1429", resourceCulture);
            }
        }
        
        public static string __SYS_1430 {
            get {
                return ResourceManager.GetString("__SYS_1430", resourceCulture);
            }
        }
        
        public static string __SYS_1431 {
            get {
                return ResourceManager.GetString("__SYS_1431", resourceCulture);
            }
        }
        
        public static string __SYS_1432 {
            get {
                return ResourceManager.GetString("__SYS_1432", resourceCulture);
            }
        }
        
        public static string __SYS_1433 {
            get {
                return ResourceManager.GetString("__SYS_1433", resourceCulture);
            }
        }
        
        public static string __SYS_1434 {
            get {
                return ResourceManager.GetString("__SYS_1434", resourceCulture);
            }
        }
        
        public static string __SYS_1435 {
            get {
                return ResourceManager.GetString("__SYS_1435", resourceCulture);
            }
        }

        public static string __SYS_1436 {
            get { return ResourceManager.GetString("__SYS_1436", resourceCulture); }
        }
        
        public static string __SYS_1437 {
            get {
                return ResourceManager.GetString("__SYS_1437", resourceCulture);
            }
        }
        
        public static string __SYS_1438 {
            get {
                return ResourceManager.GetString("__SYS_1438", resourceCulture);
            }
        }
        
        public static string __SYS_1439 {
            get {
                return ResourceManager.GetString("__SYS_1439", resourceCulture);
            }
        }
        
        public static string __SYS_1440 {
            get {
                return ResourceManager.GetString("__SYS_1440", resourceCulture);
            }
        }

        public static string __SYS_1441 {
            get { return ResourceManager.GetString("__SYS_1441", resourceCulture); }
        }

        public static string __SYS_1442 {
            get { return ResourceManager.GetString("__SYS_1442", resourceCulture); }
        }

        public static string __SYS_1443 {
            get { return ResourceManager.GetString("__SYS_1443", resourceCulture); }
        }

        public static string __SYS_1444 {
            get { return ResourceManager.GetString("__SYS_1444", resourceCulture); }
        }

        public static string __SYS_1445 {
            get { return ResourceManager.GetString("__SYS_1445", resourceCulture); }
        }

        public static string __SYS_1446 {
            get { return ResourceManager.GetString("__SYS_1446", resourceCulture); }
        }

        public static string __SYS_1447 {
            get { return ResourceManager.GetString("__SYS_1447", resourceCulture); }
        }

        public static string __SYS_1448 {
            get { return ResourceManager.GetString("__SYS_1448", resourceCulture); }
        }

        public static string __SYS_1449 {
            get { return ResourceManager.GetString("__SYS_1449", resourceCulture); }
        }

        public static string __SYS_1450 {
            get { return ResourceManager.GetString("__SYS_1450", resourceCulture); }
        }

        public static string __SYS_1451 {
            get { return ResourceManager.GetString("__SYS_1451", resourceCulture); }
        }

        public static string __SYS_1452 {
            get { return ResourceManager.GetString("__SYS_1452", resourceCulture); }
        }

        public static string __SYS_1453 {
            get { return ResourceManager.GetString("__SYS_1453", resourceCulture); }
        }

        public static string __SYS_1454 {
            get { return ResourceManager.GetString("__SYS_1454", resourceCulture); }
        }

        public static string __SYS_1455 {
            get { return ResourceManager.GetString("__SYS_1455", resourceCulture); }
        }

        public static string __SYS_1456 {
            get { return ResourceManager.GetString("__SYS_1456", resourceCulture); }
        }

        public static string __SYS_1457 {
            get { return ResourceManager.GetString("__SYS_1457", resourceCulture); }
        }

        public static string __SYS_1458 {
            get { return ResourceManager.GetString("__SYS_1458", resourceCulture); }
        }

        public static string __SYS_1459 {
            get { return ResourceManager.GetString("__SYS_1459", resourceCulture); }
        }

        public static string __SYS_1460 {
            get { return ResourceManager.GetString("__SYS_1460", resourceCulture); }
        }

        public static string __SYS_1461 {
            get { return ResourceManager.GetString("__SYS_1461", resourceCulture); }
        }

        public static string __SYS_1462 {
            get { return ResourceManager.GetString("__SYS_1462", resourceCulture); }
        }

        public static string __SYS_1463 {
            get { return ResourceManager.GetString("__SYS_1463", resourceCulture); }
        }

        public static string __SYS_1464 {
            get { return ResourceManager.GetString("__SYS_1464", resourceCulture); }
        }

        public static string __SYS_1465 {
            get { return ResourceManager.GetString("__SYS_1465", resourceCulture); }
        }

        public static string __SYS_1466 {
            get { return ResourceManager.GetString("__SYS_1466", resourceCulture); }
        }

        public static string __SYS_1467 {
            get { return ResourceManager.GetString("__SYS_1467", resourceCulture); }
        }

        public static string __SYS_1468 {
            get { return ResourceManager.GetString("__SYS_1468", resourceCulture); }
        }

        public static string __SYS_1469 {
            get { return ResourceManager.GetString("__SYS_1469", resourceCulture); }
        }

        public static string __SYS_1470 {
            get { return ResourceManager.GetString("__SYS_1470", resourceCulture); }
        }

        public static string __SYS_1471 {
            get { return ResourceManager.GetString("__SYS_1471", resourceCulture); }
        }

        public static string __SYS_1472 {
            get { return ResourceManager.GetString("__SYS_1472", resourceCulture); }
        }

        public static string __SYS_1473 {
            get { return ResourceManager.GetString("__SYS_1473", resourceCulture); }
        }

        public static string __SYS_1474 {
            get { return ResourceManager.GetString("__SYS_1474", resourceCulture); }
        }

        public static string __SYS_1475 {
            get { return ResourceManager.GetString("__SYS_1475", resourceCulture); }
        }

        public static string __SYS_1476 {
            get { return ResourceManager.GetString("__SYS_1476", resourceCulture); }
        }

        public static string __SYS_1477 {
            get { return ResourceManager.GetString("__SYS_1477", resourceCulture); }
        }

        public static string __SYS_1478 {
            get { return ResourceManager.GetString("__SYS_1478", resourceCulture); }
        }

        public static string __SYS_1479 {
            get { return ResourceManager.GetString("__SYS_1479", resourceCulture); }
        }

        public static string __SYS_1480 {
            get { return ResourceManager.GetString("__SYS_1480", resourceCulture); }
        }

    }
}
