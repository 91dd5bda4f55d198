namespace EOSUtility {
    /// <summary>
    /// Size estimates for this model come only from the fixed tables below; no formula over the
    /// image is involved.
    /// </summary>
    class CameraModelK188 : CameraModelRAPI {
        // 60D
        readonly uint[] LosslessSize = {17956, 16828, 16828, 16909, 17510, 18415, 20110, 20110};

        /// <summary>
        /// Indexed [format block, quality row, column] with 4 blocks of 10 rows of 8 values. In
        /// every row the eighth value repeats the seventh, so the last two columns give the same
        /// estimate. A rectangular array literal rejects ragged rows, so each row needs exactly
        /// eight values.
        /// </summary>
        readonly uint[,,] LossySize = {
            { // RAW4	
                {1696, 1674, 1691, 1728, 1801, 1997, 2364, 2364}, // YMC High Compression Fast   
                {2189, 2176, 2214, 2285, 2414, 2693, 3211, 3211}, // YMC High Compression         
                {2629, 2627, 2681, 2777, 2948, 3354, 4000, 4000}, // YMC                         
                {3178, 3185, 3258, 3382, 3591, 4024, 4845, 4845}, // YMC High Quality	            
                {3730, 3740, 3827, 3972, 4213, 4711, 5651, 5651}, // YMC High Quality Fast       
                {4340, 4359, 4471, 4659, 4975, 5628, 6788, 6788}, // YMC Fine        	            
                {5190, 5219, 5358, 5589, 5978, 6790, 8184, 8184}, // YMC Fine Fast   	            
                {6052, 6020, 6312, 6656, 7222, 8317, 9923, 9923}, // YMC Finer       	            
                {7521, 7606, 7840, 8207, 8813, 9976, 11701, 11701}, // YMC Finest	                
                {10801, 10973, 11271, 11708, 12360, 13498, 15107, 15107}, // YMC LosslessC	            
            },{ // RAW3	
                {1080, 1060, 1064, 1075, 1096, 1162, 1304, 1304},   // YMC Fast                    
                {1370, 1351, 1361, 1383, 1423, 1526, 1712, 1712},   // YMC Standard                
                {1632, 1615, 1630, 1661, 1718, 1853, 2111, 2111},   // YMC                         
                {1921, 1906, 1928, 1969, 2041, 2210, 2545, 2545},   // YMC High Quality	            
                {2224, 2213, 2239, 2288, 2373, 2572, 2959, 2959},   // YMC High Quality Fast       
                {2581, 2572, 2608, 2676, 2797, 3118, 3611, 3611},   // YMC Fine        	            
                {3090, 3089, 3137, 3226, 3388, 3741, 4356, 4356},   // YMC Fine Fast   	            
                {3614, 3586, 3716, 3864, 4107, 4581, 5368, 5368},   // YMC Finer       	            
                {4434, 4471, 4568, 4735, 5009, 5584, 6342, 6342},   // YMC Finest	                
                {6219, 6291, 6418, 6611, 6896, 7393, 8109, 8109},   // YMC LosslessC	            
            },{ // RAW2	
                {884, 867, 869, 875, 885, 925, 1019, 1019},     // YMC Fast                     
                {1111, 1093, 1099, 1112, 1133, 1200, 1327, 1327},     // YMC Standard                 
                {1320, 1302, 1311, 1331, 1364, 1454, 1640, 1640},     // YMC                          
                {1547, 1531, 1543, 1569, 1614, 1732, 1986, 1986},     // YMC High Quality	            
                {1779, 1765, 1781, 1813, 1868, 2012, 2307, 2307},     // YMC High Quality Fast        
                {2064, 2052, 2076, 2123, 2207, 2413, 2790, 2790},     // YMC Fine        	            
                {2432, 2427, 2460, 2525, 2645, 2922, 3396, 3396},     // YMC Fine Fast   	            
                {2872, 2852, 2946, 3057, 3242, 3609, 4156, 4156},     // YMC Finer       	            
                {3541, 3576, 3655, 3790, 4007, 4406, 4965, 4965},     // YMC Finest	                
                {4838, 4890, 4982, 5170, 5375, 5740, 6271, 6271},     // YMC LosslessC	            
            }, {// RAW1	
                {627, 613, 613, 615, 618, 635, 682, 682},       // YMC Fast                     
                {790, 774, 776, 781, 790, 821, 887, 887},       // YMC Standard                 
                {944, 928, 931, 939, 953, 996, 1147, 1147},       // YMC                          
                {1159, 1142, 1147, 1159, 1178, 1237, 1380, 1380},       // YMC High Quality	            
                {1322, 1307, 1313, 1328, 1352, 1426, 1596, 1596},       // YMC High Quality Fast        
                {1531, 1516, 1526, 1548, 1588, 1701, 1929, 1929},       // YMC Fine        	            
                {1799, 1787, 1801, 1834, 1896, 2061, 2364, 2364},       // YMC Fine Fast   	            
                {2118, 2095, 2147, 2207, 2314, 2544, 2895, 2895},       // YMC Finer       	            
                {2529, 2546, 2592, 2674, 2807, 3113, 3475, 3475},       // YMC Finest	                
                {3432, 3458, 3510, 3593, 3717, 3946, 4280, 4280}        // YMC LosslessC	            
            }            	                                                                        
                                                                                                    
        };
        /// <summary>
        /// Maps iso to a step count by subtracting the base of 40 and taking three eighths. The
        /// added 4 is half of 8, so the result rounds to the nearest step instead of truncating.
        /// For example, iso 72 gives (32*3+4)/8 = 12, and iso 45 gives 19/8 = 2 where plain
        /// truncation would give 1.
        /// </summary>
        uint convertIsoValue(uint iso) {
            // An iso below 40 makes the subtraction wrap in unchecked uint arithmetic, so the
            // result is a very large number rather than a negative one.
            return (((iso - 40) * 3) + 4) / 8;
        }
    }

}
