namespace PCS.Properties {
    internal partial class Resources {

        internal static string IDS_5110 {
            get {
                return ResourceManager.GetString("IDS_5110", resourceCulture);
            }
        }

        internal static string IDS_5111 {
            get {
                return ResourceManager.GetString("IDS_5111", resourceCulture);
            }
        }

        internal static string IDS_5112 {
            get {
                return ResourceManager.GetString("IDS_5112", resourceCulture);
            }
        }

        internal static string IDS_5113 {
            get {
                return ResourceManager.GetString("IDS_5113", resourceCulture);
            }
        }

        internal static string IDS_5114 {
            get {
                return ResourceManager.GetString("IDS_5114", resourceCulture);
            }
        }

        internal static string IDS_5115 {
            get {
                return ResourceManager.GetString("IDS_5115", resourceCulture);
            }
        }

        internal static string IDS_5116 {
            get {
                return ResourceManager.GetString("IDS_5116", resourceCulture);
            }
        }

        internal static string IDS_5117 {
            get {
                return ResourceManager.GetString("IDS_5117", resourceCulture);
            }
        }

        internal static string IDS_5118 {
            get {
                return ResourceManager.GetString("IDS_5118", resourceCulture);
            }
        }

        internal static string IDS_5119 {
            get {
                return ResourceManager.GetString("IDS_5119", resourceCulture);
            }
        }

        internal static string IDS_5120 {
            get {
                return ResourceManager.GetString("IDS_5120", resourceCulture);
            }
        }

        internal static string IDS_5121 {
            get {
                return ResourceManager.GetString("IDS_5121", resourceCulture);
            }
        }

        internal static string IDS_5122 {
            get {
                return ResourceManager.GetString("IDS_5122", resourceCulture);
            }
        }

        internal static string IDS_5123 {
            get {
                return ResourceManager.GetString("IDS_5123", resourceCulture);
            }
        }

        internal static string IDS_5124 {
            get {
                return ResourceManager.GetString("IDS_5124", resourceCulture);
            }
        }

        internal static string IDS_5125 {
            get {
                return ResourceManager.GetString("IDS_5125", resourceCulture);
            }
        }

        internal static string IDS_5126 {
            get {
                return ResourceManager.GetString("IDS_5126", resourceCulture);
            }
        }

        internal static string IDS_5127 {
            get {
                return ResourceManager.GetString("IDS_5127", resourceCulture);
            }
        }

        internal static string IDS_5128 {
            get {
                return ResourceManager.GetString("IDS_5128", resourceCulture);
            }
        }

        internal static string IDS_5129 {
            get {
                return ResourceManager.GetString("IDS_5129", resourceCulture);
            }
        }

        internal static string IDS_5130 {
            get {
                return ResourceManager.GetString("IDS_5130", resourceCulture);
            }
        }

        internal static string IDS_5131 {
            get {
                return ResourceManager.GetString("IDS_5131", resourceCulture);
            }
        }

        internal static string IDS_5132 {
            get {
                return ResourceManager.GetString("IDS_5132", resourceCulture);
            }
        }

        internal static string IDS_5133 {
            get {
                return ResourceManager.GetString("IDS_5133", resourceCulture);
            }
        }

        internal static string IDS_5134 {
            get {
                return ResourceManager.GetString("IDS_5134", resourceCulture);
            }
        }

        internal static string IDS_5135 {
            get {
                return ResourceManager.GetString("IDS_5135", resourceCulture);
            }
        }

        internal static string IDS_5136 {
            get {
                return ResourceManager.GetString("IDS_5136", resourceCulture);
            }
        }

        internal static string IDS_5137 {
            get {
                return ResourceManager.GetString("IDS_5137", resourceCulture);
            }
        }

        internal static string IDS_5138 {
            get {
                return ResourceManager.GetString("IDS_5138", resourceCulture);
            }
        }

        internal static string IDS_5139 {
            get {
                return ResourceManager.GetString("IDS_5139", resourceCulture);
            }
        }

        internal static string IDS_5140 {
            get {
                return ResourceManager.GetString("IDS_5140", resourceCulture);
            }
        }

        internal static string IDS_5141 {
            get {
                return ResourceManager.GetString("IDS_5141", resourceCulture);
            }
        }

        internal static string IDS_5142 {
            get {
                return ResourceManager.GetString("IDS_5142", resourceCulture);
            }
        }

        internal static string IDS_5143 {
            get {
                return ResourceManager.GetString("IDS_5143", resourceCulture);
            }
        }

        internal static string IDS_5144 {
            get {
                return ResourceManager.GetString("IDS_5144", resourceCulture);
            }
        }

        internal static string IDS_5145 {
            get {
                return ResourceManager.GetString("IDS_5145", resourceCulture);
            }
        }

        internal static string IDS_5146 {
            get {
                return ResourceManager.GetString("IDS_5146", resourceCulture);
            }
        }

        internal static string IDS_5147 {
            get {
                return ResourceManager.GetString("IDS_5147", resourceCulture);
            }
        }

        internal static string IDS_5148 {
            get {
                return ResourceManager.GetString("IDS_5148", resourceCulture);
            }
        }

        internal static string IDS_5149 {
            get {
                return ResourceManager.GetString("IDS_5149", resourceCulture);
            }
        }

        internal static string IDS_5150 {
            get {
                return ResourceManager.GetString("IDS_5150", resourceCulture);
            }
        }

        internal static string IDS_5151 {
            get {
                return ResourceManager.GetString("IDS_5151", resourceCulture);
            }
        }

        internal static string IDS_5152 {
            get {
                return ResourceManager.GetString("IDS_5152", resourceCulture);
            }
        }

        internal static string IDS_5153 {
            get {
                return ResourceManager.GetString("IDS_5153", resourceCulture);
            }
        }

        internal static string IDS_5154 {
            get {
                return ResourceManager.GetString("IDS_5154", resourceCulture);
            }
        }

        internal static string IDS_5155 {
            get {
                return ResourceManager.GetString("IDS_5155", resourceCulture);
            }
        }

        internal static string IDS_5156 {
            get {
                return ResourceManager.GetString("IDS_5156", resourceCulture);
            }
        }

        internal static string IDS_5157 {
            get {
                return ResourceManager.GetString("IDS_5157", resourceCulture);
            }
        }

        internal static string IDS_5158 {
            get {
                return ResourceManager.GetString("IDS_5158", resourceCulture);
            }
        }

        internal static string IDS_5159 {
            get {
                return ResourceManager.GetString("IDS_5159", resourceCulture);
            }
        }

        internal static string IDS_5160 {
            get {
                return ResourceManager.GetString("IDS_5160", resourceCulture);
            }
        }

        internal static string IDS_5161 {
            get {
                return ResourceManager.GetString("IDS_5161", resourceCulture);
            }
        }

        internal static string IDS_5162 {
            get {
                return ResourceManager.GetString("IDS_5162", resourceCulture);
            }
        }

        internal static string IDS_5163 {
            get {
                return ResourceManager.GetString("IDS_5163", resourceCulture);
            }
        }

        internal static string IDS_5164 {
            get {
                return ResourceManager.GetString("IDS_5164", resourceCulture);
            }
        }

        internal static string IDS_5165 {
            get {
                return ResourceManager.GetString("IDS_5165", resourceCulture);
            }
        }

        internal static string IDS_5166 {
            get {
                return ResourceManager.GetString("IDS_5166", resourceCulture);
            }
        }

        internal static string IDS_5167 {
            get {
                return ResourceManager.GetString("IDS_5167", resourceCulture);
            }
        }

        internal static string IDS_5168 {
            get {
                return ResourceManager.GetString("IDS_5168", resourceCulture);
            }
        }

        internal static string IDS_5169 {
            get {
                return ResourceManager.GetString("IDS_5169", resourceCulture);
            }
        }

        internal static string IDS_5170 {
            get {
                return ResourceManager.GetString("IDS_5170", resourceCulture);
            }
        }

        internal static string IDS_5171 {
            get {
                return ResourceManager.GetString("IDS_5171", resourceCulture);
            }
        }

        internal static string IDS_5172 {
            get {
                return ResourceManager.GetString("IDS_5172", resourceCulture);
            }
        }

        internal static string IDS_5173 {
            get {
                return ResourceManager.GetString("IDS_5173", resourceCulture);
            }
        }

        internal static string IDS_5174 {
            get {
                return ResourceManager.GetString("IDS_5174", resourceCulture);
            }
        }

        internal static string IDS_5175 {
            get {
                return ResourceManager.GetString("IDS_5175", resourceCulture);
            }
        }

        internal static string IDS_5176 {
            get {
                return ResourceManager.GetString("IDS_5176", resourceCulture);
            }
        }

        internal static string IDS_5177 {
            get {
                return ResourceManager.GetString("IDS_5177", resourceCulture);
            }
        }

        internal static string IDS_5178 {
            get {
                return ResourceManager.GetString("IDS_5178", resourceCulture);
            }
        }

        internal static string IDS_5179 {
            get {
                return ResourceManager.GetString("IDS_5179", resourceCulture);
            }
        }

        internal static string IDS_5180 {
            get {
                return ResourceManager.GetString("IDS_5180", resourceCulture);
            }
        }

        internal static string IDS_5181 {
            get {
                return ResourceManager.GetString("IDS_5181", resourceCulture);
            }
        }

        internal static string IDS_5182 {
            get {
                return ResourceManager.GetString("IDS_5182", resourceCulture);
            }
        }

        internal static string IDS_5183 {
            get {
                return ResourceManager.GetString("IDS_5183", resourceCulture);
            }
        }

        internal static string IDS_5184 {
            get {
                return ResourceManager.GetString("IDS_5184", resourceCulture);
            }
        }

        internal static string IDS_5185 {
            get {
                return ResourceManager.GetString("IDS_5185", resourceCulture);
            }
        }

        internal static string IDS_5186 {
            get {
                return ResourceManager.GetString("IDS_5186", resourceCulture);
            }
        }

        internal static string IDS_5187 {
            get {
                return ResourceManager.GetString("IDS_5187", resourceCulture);
            }
        }

        internal static string IDS_5188 {
            get {
                return ResourceManager.GetString("IDS_5188", resourceCulture);
            }
        }

        internal static string IDS_5189 {
            get {
                return ResourceManager.GetString("IDS_5189", resourceCulture);
            }
        }

        internal static string IDS_5190 {
            get {
                return ResourceManager.GetString("IDS_5190", resourceCulture);
            }
        }

        internal static string IDS_5191 {
            get {
                return ResourceManager.GetString("IDS_5191", resourceCulture);
            }
        }

        internal static string IDS_5192 {
            get {
                return ResourceManager.GetString("IDS_5192", resourceCulture);
            }
        }

        internal static string IDS_5193 {
            get {
                return ResourceManager.GetString("IDS_5193", resourceCulture);
            }
        }

        internal static string IDS_5194 {
            get {
                return ResourceManager.GetString("IDS_5194", resourceCulture);
            }
        }

        internal static string IDS_5195 {
            get {
                return ResourceManager.GetString("IDS_5195", resourceCulture);
            }
        }

        internal static string IDS_5196 {
            get {
                return ResourceManager.GetString("IDS_5196", resourceCulture);
            }
        }

        internal static string IDS_5197 {
            get {
                return ResourceManager.GetString("IDS_5197", resourceCulture);
            }
        }

        internal static string IDS_5198 {
            get {
                return ResourceManager.GetString("IDS_5198", resourceCulture);
            }
        }

        internal static string IDS_5199 {
            get {
                return ResourceManager.GetString("IDS_5199", resourceCulture);
            }
        }

        internal static string IDS_5200 {
            get {
                return ResourceManager.GetString("IDS_5200", resourceCulture);
            }
        }

        internal static string IDS_5201 {
            get {
                return ResourceManager.GetString("IDS_5201", resourceCulture);
            }
        }

        internal static string IDS_5202 {
            get {
                return ResourceManager.GetString("IDS_5202", resourceCulture);
            }
        }

        internal static string IDS_5203 {
            get {
                return ResourceManager.GetString("IDS_5203", resourceCulture);
            }
        }

        internal static string IDS_5204 {
            get {
                return ResourceManager.GetString("IDS_5204", resourceCulture);
            }
        }

        internal static string IDS_5205 {
            get {
                return ResourceManager.GetString("IDS_5205", resourceCulture);
            }
        }

        internal static string IDS_5206 {
            get {
                return ResourceManager.GetString("IDS_5206", resourceCulture);
            }
        }

        internal static string IDS_5207 {
            get {
                return ResourceManager.GetString("IDS_5207", resourceCulture);
            }
        }

        internal static string IDS_5208 {
            get {
                return ResourceManager.GetString("IDS_5208", resourceCulture);
            }
        }

        internal static string IDS_5209 {
            get {
                return ResourceManager.GetString("IDS_5209", resourceCulture);
            }
        }

        internal static string IDS_5210 {
            get {
                return ResourceManager.GetString("IDS_5210", resourceCulture);
            }
        }

        internal static string IDS_5211 {
            get {
                return ResourceManager.GetString("IDS_5211", resourceCulture);
            }
        }

        internal static string IDS_5212 {
            get {
                return ResourceManager.GetString("IDS_5212", resourceCulture);
            }
        }

        internal static string IDS_5213 {
            get {
                return ResourceManager.GetString("IDS_5213", resourceCulture);
            }
        }

        internal static string IDS_5214 {
            get {
                return ResourceManager.GetString("IDS_5214", resourceCulture);
            }
        }

        internal static string IDS_5215 {
            get {
                return ResourceManager.GetString("IDS_5215", resourceCulture);
            }
        }

        internal static string IDS_5216 {
            get {
                return ResourceManager.GetString("IDS_5216", resourceCulture);
            }
        }

        internal static string IDS_5217 {
            get {
                return ResourceManager.GetString("IDS_5217", resourceCulture);
            }
        }

        internal static string IDS_5218 {
            get {
                return ResourceManager.GetString("IDS_5218", resourceCulture);
            }
        }

        internal static string IDS_5219 {
            get {
                return ResourceManager.GetString("IDS_5219", resourceCulture);
            }
        }

        internal static string IDS_5220 {
            get {
                return ResourceManager.GetString("IDS_5220", resourceCulture);
            }
        }

        internal static string IDS_5221 {
            get {
                return ResourceManager.GetString("IDS_5221", resourceCulture);
            }
        }

        internal static string IDS_5222 {
            get {
                return ResourceManager.GetString("IDS_5222", resourceCulture);
            }
        }

        internal static string IDS_5223 {
            get {
                return ResourceManager.GetString("IDS_5223", resourceCulture);
            }
        }

        internal static string IDS_5224 {
            get {
                return ResourceManager.GetString("IDS_5224", resourceCulture);
            }
        }

        internal static string IDS_5225 {
            get {
                return ResourceManager.GetString("IDS_5225", resourceCulture);
            }
        }

        internal static string IDS_5226 {
            get {
                return ResourceManager.GetString("IDS_5226", resourceCulture);
            }
        }

        internal static string IDS_5227 {
            get {
                return ResourceManager.GetString("IDS_5227", resourceCulture);
            }
        }

        internal static string IDS_5228 {
            get {
                return ResourceManager.GetString("IDS_5228", resourceCulture);
            }
        }

        internal static string IDS_5229 {
            get {
                return ResourceManager.GetString("IDS_5229", resourceCulture);
            }
        }

        internal static string IDS_5230 {
            get {
                return ResourceManager.GetString("IDS_5230", resourceCulture);
            }
        }

        internal static string IDS_5231 {
            get {
                return ResourceManager.GetString("IDS_5231", resourceCulture);
            }
        }

        internal static string IDS_5232 {
            get {
                return ResourceManager.GetString("IDS_5232", resourceCulture);
            }
        }

        internal static string IDS_5233 {
            get {
                return ResourceManager.GetString("IDS_5233", resourceCulture);
            }
        }

        internal static string IDS_5234 {
            get {
                return ResourceManager.GetString("IDS_5234", resourceCulture);
            }
        }

        internal static string IDS_5235 {
            get {
                return ResourceManager.GetString("IDS_5235", resourceCulture);
            }
        }

        internal static string IDS_5236 {
            get {
                return ResourceManager.GetString("IDS_5236", resourceCulture);
            }
        }

        internal static string IDS_5237 {
            get {
                return ResourceManager.GetString("IDS_5237", resourceCulture);
            }
        }

        internal static string IDS_5238 {
            get {
                return ResourceManager.GetString("IDS_5238", resourceCulture);
            }
        }

        internal static string IDS_5239 {
            get {
                return ResourceManager.GetString("IDS_5239", resourceCulture);
            }
        }

        internal static string IDS_5240 {
            get {
                return ResourceManager.GetString("IDS_5240", resourceCulture);
            }
        }

        internal static string IDS_5241 {
            get {
                return ResourceManager.GetString("IDS_5241", resourceCulture);
            }
        }

        internal static string IDS_5242 {
            get {
                return ResourceManager.GetString("IDS_5242", resourceCulture);
            }
        }

        internal static string IDS_5243 {
            get {
                return ResourceManager.GetString("IDS_5243", resourceCulture);
            }
        }

        internal static string IDS_5244 {
            get {
                return ResourceManager.GetString("IDS_5244", resourceCulture);
            }
        }

        internal static string IDS_5245 {
            get {
                return ResourceManager.GetString("IDS_5245", resourceCulture);
            }
        }

        internal static string IDS_5246 {
            get {
                return ResourceManager.GetString("IDS_5246", resourceCulture);
            }
        }

        internal static string IDS_5247 {
            get {
                return ResourceManager.GetString("IDS_5247", resourceCulture);
            }
        }

        internal static string IDS_5248 {
            get {
                return ResourceManager.GetString("IDS_5248", resourceCulture);
            }
        }

        internal static string IDS_5249 {
            get {
                return ResourceManager.GetString("IDS_5249", resourceCulture);
            }
        }

        internal static string IDS_5250 {
            get {
                return ResourceManager.GetString("IDS_5250", resourceCulture);
            }
        }

        internal static string IDS_5251 {
            get {
                return ResourceManager.GetString("IDS_5251", resourceCulture);
            }
        }

        internal static string IDS_5252 {
            get {
                return ResourceManager.GetString("IDS_5252", resourceCulture);
            }
        }

        internal static string IDS_5253 {
            get {
                return ResourceManager.GetString("IDS_5253", resourceCulture);
            }
        }

        internal static string IDS_5254 {
            get {
                return ResourceManager.GetString("IDS_5254", resourceCulture);
            }
        }

        internal static string IDS_5255 {
            get {
                return ResourceManager.GetString("IDS_5255", resourceCulture);
            }
        }

        internal static string IDS_5256 {
            get {
                return ResourceManager.GetString("IDS_5256", resourceCulture);
            }
        }

        internal static string IDS_5257 {
            get {
                return ResourceManager.GetString("IDS_5257", resourceCulture);
            }
        }

        internal static string IDS_5258 {
            get {
                return ResourceManager.GetString("IDS_5258", resourceCulture);
            }
        }

        internal static string IDS_5259 {
            get {
                return ResourceManager.GetString("IDS_5259", resourceCulture);
            }
        }

        internal static string IDS_5260 {
            get {
                return ResourceManager.GetString("IDS_5260", resourceCulture);
            }
        }

        internal static string IDS_5261 {
            get {
                return ResourceManager.GetString("IDS_5261", resourceCulture);
            }
        }

        internal static string IDS_5262 {
            get {
                return ResourceManager.GetString("IDS_5262", resourceCulture);
            }
        }

        internal static string IDS_5263 {
            get {
                return ResourceManager.GetString("IDS_5263", resourceCulture);
            }
        }

        internal static string IDS_5264 {
            get {
                return ResourceManager.GetString("IDS_5264", resourceCulture);
            }
        }

        internal static string IDS_5265 {
            get {
                return ResourceManager.GetString("IDS_5265", resourceCulture);
            }
        }

        internal static string IDS_5266 {
            get {
                return ResourceManager.GetString("IDS_5266", resourceCulture);
            }
        }

        internal static string IDS_5267 {
            get {
                return ResourceManager.GetString("IDS_5267", resourceCulture);
            }
        }

        internal static string IDS_5268 {
            get {
                return ResourceManager.GetString("IDS_5268", resourceCulture);
            }
        }

        internal static string IDS_5269 {
            get {
                return ResourceManager.GetString("IDS_5269", resourceCulture);
            }
        }

        internal static string IDS_5270 {
            get {
                return ResourceManager.GetString("IDS_5270", resourceCulture);
            }
        }

        internal static string IDS_5271 {
            get {
                return ResourceManager.GetString("IDS_5271", resourceCulture);
            }
        }

        internal static string IDS_5272 {
            get {
                return ResourceManager.GetString("IDS_5272", resourceCulture);
            }
        }

        internal static string IDS_5273 {
            get {
                return ResourceManager.GetString("IDS_5273", resourceCulture);
            }
        }

        internal static string IDS_5274 {
            get {
                return ResourceManager.GetString("IDS_5274", resourceCulture);
            }
        }

        internal static string IDS_5275 {
            get {
                return ResourceManager.GetString("IDS_5275", resourceCulture);
            }
        }

        internal static string IDS_5276 {
            get {
                return ResourceManager.GetString("IDS_5276", resourceCulture);
            }
        }

        internal static string IDS_5277 {
            get {
                return ResourceManager.GetString("IDS_5277", resourceCulture);
            }
        }

        internal static string IDS_5278 {
            get {
                return ResourceManager.GetString("IDS_5278", resourceCulture);
            }
        }

        internal static string IDS_5279 {
            get {
                return ResourceManager.GetString("IDS_5279", resourceCulture);
            }
        }

        internal static string IDS_5280 {
            get {
                return ResourceManager.GetString("IDS_5280", resourceCulture);
            }
        }

        internal static string IDS_5281 {
            get {
                return ResourceManager.GetString("IDS_5281", resourceCulture);
            }
        }

        internal static string IDS_5282 {
            get {
                return ResourceManager.GetString("IDS_5282", resourceCulture);
            }
        }

        internal static string IDS_5283 {
            get {
                return ResourceManager.GetString("IDS_5283", resourceCulture);
            }
        }

        internal static string IDS_5284 {
            get {
                return ResourceManager.GetString("IDS_5284", resourceCulture);
            }
        }

        internal static string IDS_5285 {
            get {
                return ResourceManager.GetString("IDS_5285", resourceCulture);
            }
        }

        internal static string IDS_5286 {
            get {
                return ResourceManager.GetString("IDS_5286", resourceCulture);
            }
        }

        internal static string IDS_5287 {
            get {
                return ResourceManager.GetString("IDS_5287", resourceCulture);
            }
        }

        internal static string IDS_5288 {
            get {
                return ResourceManager.GetString("IDS_5288", resourceCulture);
            }
        }

        internal static string IDS_5289 {
            get {
                return ResourceManager.GetString("IDS_5289", resourceCulture);
            }
        }

        internal static string IDS_5290 {
            get {
                return ResourceManager.GetString("IDS_5290", resourceCulture);
            }
        }

        internal static string IDS_5291 {
            get {
                return ResourceManager.GetString("IDS_5291", resourceCulture);
            }
        }

        internal static string IDS_5292 {
            get {
                return ResourceManager.GetString("IDS_5292", resourceCulture);
            }
        }

        internal static string IDS_5293 {
            get {
                return ResourceManager.GetString("IDS_5293", resourceCulture);
            }
        }

        internal static string IDS_5294 {
            get {
                return ResourceManager.GetString("IDS_5294", resourceCulture);
            }
        }

        internal static string IDS_5295 {
            get {
                return ResourceManager.GetString("IDS_5295", resourceCulture);
            }
        }

        internal static string IDS_5296 {
            get {
                return ResourceManager.GetString("IDS_5296", resourceCulture);
            }
        }

        internal static string IDS_5297 {
            get {
                return ResourceManager.GetString("IDS_5297", resourceCulture);
            }
        }

        internal static string IDS_5298 {
            get {
                return ResourceManager.GetString("IDS_5298", resourceCulture);
            }
        }

        internal static string IDS_5299 {
            get {
                return ResourceManager.GetString("IDS_5299", resourceCulture);
            }
        }

        internal static string IDS_5300 {
            get {
                return ResourceManager.GetString("IDS_5300", resourceCulture);
            }
        }

        internal static string IDS_5301 {
            get {
                return ResourceManager.GetString("IDS_5301", resourceCulture);
            }
        }

        internal static string IDS_5302 {
            get {
                return ResourceManager.GetString("IDS_5302", resourceCulture);
            }
        }

        internal static string IDS_5303 {
            get {
                return ResourceManager.GetString("IDS_5303", resourceCulture);
            }
        }

        internal static string IDS_5304 {
            get {
                return ResourceManager.GetString("IDS_5304", resourceCulture);
            }
        }

        internal static string IDS_5305 {
            get {
                return ResourceManager.GetString("IDS_5305", resourceCulture);
            }
        }

        internal static string IDS_5306 {
            get {
                return ResourceManager.GetString("IDS_5306", resourceCulture);
            }
        }

        internal static string IDS_5307 {
            get {
                return ResourceManager.GetString("IDS_5307", resourceCulture);
            }
        }

        internal static string IDS_5308 {
            get {
                return ResourceManager.GetString("IDS_5308", resourceCulture);
            }
        }

        internal static string IDS_5309 {
            get {
                return ResourceManager.GetString("IDS_5309", resourceCulture);
            }
        }

        internal static string IDS_5310 {
            get {
                return ResourceManager.GetString("IDS_5310", resourceCulture);
            }
        }

        internal static string IDS_5311 {
            get {
                return ResourceManager.GetString("IDS_5311", resourceCulture);
            }
        }

        internal static string IDS_5312 {
            get {
                return ResourceManager.GetString("IDS_5312", resourceCulture);
            }
        }

        internal static string IDS_5313 {
            get {
                return ResourceManager.GetString("IDS_5313", resourceCulture);
            }
        }

        internal static string IDS_5314 {
            get {
                return ResourceManager.GetString("IDS_5314", resourceCulture);
            }
        }

        internal static string IDS_5315 {
            get {
                return ResourceManager.GetString("IDS_5315", resourceCulture);
            }
        }

        internal static string IDS_5316 {
            get {
                return ResourceManager.GetString("IDS_5316", resourceCulture);
            }
        }

        internal static string IDS_5317 {
            get {
                return ResourceManager.GetString("IDS_5317", resourceCulture);
            }
        }

        internal static string IDS_5318 {
            get {
                return ResourceManager.GetString("IDS_5318", resourceCulture);
            }
        }

        internal static string IDS_5319 {
            get {
                return ResourceManager.GetString("IDS_5319", resourceCulture);
            }
        }

        internal static string IDS_5320 {
            get {
                return ResourceManager.GetString("IDS_5320", resourceCulture);
            }
        }

        internal static string IDS_5321 {
            get {
                return ResourceManager.GetString("IDS_5321", resourceCulture);
            }
        }

        internal static string IDS_5322 {
            get {
                return ResourceManager.GetString("IDS_5322", resourceCulture);
            }
        }

        internal static string IDS_5323 {
            get {
                return ResourceManager.GetString("IDS_5323", resourceCulture);
            }
        }

        internal static string IDS_5324 {
            get {
                return ResourceManager.GetString("IDS_5324", resourceCulture);
            }
        }

        internal static string IDS_5325 {
            get {
                return ResourceManager.GetString("IDS_5325", resourceCulture);
            }
        }

        internal static string IDS_5326 {
            get {
                return ResourceManager.GetString("IDS_5326", resourceCulture);
            }
        }

        internal static string IDS_5327 {
            get {
                return ResourceManager.GetString("IDS_5327", resourceCulture);
            }
        }

        internal static string IDS_5328 {
            get {
                return ResourceManager.GetString("IDS_5328", resourceCulture);
            }
        }

        internal static string IDS_5329 {
            get {
                return ResourceManager.GetString("IDS_5329", resourceCulture);
            }
        }

        internal static string IDS_5330 {
            get {
                return ResourceManager.GetString("IDS_5330", resourceCulture);
            }
        }

        internal static string IDS_5331 {
            get {
                return ResourceManager.GetString("IDS_5331", resourceCulture);
            }
        }

        internal static string IDS_5332 {
            get {
                return ResourceManager.GetString("IDS_5332", resourceCulture);
            }
        }

        internal static string IDS_5333 {
            get {
                return ResourceManager.GetString("IDS_5333", resourceCulture);
            }
        }

        internal static string IDS_5334 {
            get {
                return ResourceManager.GetString("IDS_5334", resourceCulture);
            }
        }

        internal static string IDS_5335 {
            get {
                return ResourceManager.GetString("IDS_5335", resourceCulture);
            }
        }

        internal static string IDS_5336 {
            get {
                return ResourceManager.GetString("IDS_5336", resourceCulture);
            }
        }

        internal static string IDS_5337 {
            get {
                return ResourceManager.GetString("IDS_5337", resourceCulture);
            }
        }

        internal static string IDS_5338 {
            get {
                return ResourceManager.GetString("IDS_5338", resourceCulture);
            }
        }

        internal static string IDS_5339 {
            get {
                return ResourceManager.GetString("IDS_5339", resourceCulture);
            }
        }

        internal static string IDS_5340 {
            get {
                return ResourceManager.GetString("IDS_5340", resourceCulture);
            }
        }

        internal static string IDS_5341 {
            get {
                return ResourceManager.GetString("IDS_5341", resourceCulture);
            }
        }

        internal static string IDS_5342 {
            get {
                return ResourceManager.GetString("IDS_5342", resourceCulture);
            }
        }

        internal static string IDS_5343 {
            get {
                return ResourceManager.GetString("IDS_5343", resourceCulture);
            }
        }

        internal static string IDS_5344 {
            get {
                return ResourceManager.GetString("IDS_5344", resourceCulture);
            }
        }

        internal static string IDS_5345 {
            get {
                return ResourceManager.GetString("IDS_5345", resourceCulture);
            }
        }

        internal static string IDS_5346 {
            get {
                return ResourceManager.GetString("IDS_5346", resourceCulture);
            }
        }

        internal static string IDS_5347 {
            get {
                return ResourceManager.GetString("IDS_5347", resourceCulture);
            }
        }

        internal static string IDS_5348 {
            get {
                return ResourceManager.GetString("IDS_5348", resourceCulture);
            }
        }

        internal static string IDS_5349 {
            get {
                return ResourceManager.GetString("IDS_5349", resourceCulture);
            }
        }

        internal static string IDS_5350 {
            get {
                return ResourceManager.GetString("IDS_5350", resourceCulture);
            }
        }

        internal static string IDS_5351 {
            get {
                return ResourceManager.GetString("IDS_5351", resourceCulture);
            }
        }

        internal static string IDS_5352 {
            get {
                return ResourceManager.GetString("IDS_5352", resourceCulture);
            }
        }

        internal static string IDS_5353 {
            get {
                return ResourceManager.GetString("IDS_5353", resourceCulture);
            }
        }

        internal static string IDS_5354 {
            get {
                return ResourceManager.GetString("IDS_5354", resourceCulture);
            }
        }

        internal static string IDS_5355 {
            get {
                return ResourceManager.GetString("IDS_5355", resourceCulture);
            }
        }

        internal static string IDS_5356 {
            get {
                return ResourceManager.GetString("IDS_5356", resourceCulture);
            }
        }

        internal static string IDS_5357 {
            get {
                return ResourceManager.GetString("IDS_5357", resourceCulture);
            }
        }

        internal static string IDS_5358 {
            get {
                return ResourceManager.GetString("IDS_5358", resourceCulture);
            }
        }

        internal static string IDS_5359 {
            get {
                return ResourceManager.GetString("IDS_5359", resourceCulture);
            }
        }

        internal static string IDS_5360 {
            get {
                return ResourceManager.GetString("IDS_5360", resourceCulture);
            }
        }

        internal static string IDS_5361 {
            get {
                return ResourceManager.GetString("IDS_5361", resourceCulture);
            }
        }

        internal static string IDS_5362 {
            get {
                return ResourceManager.GetString("IDS_5362", resourceCulture);
            }
        }
    }
}
