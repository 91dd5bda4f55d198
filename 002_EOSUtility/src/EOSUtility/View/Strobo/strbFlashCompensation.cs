/*
 * Supplies the label text for each raw flash compensation value through the propertyDictionary
 * inherited from strbComboBox, so the combo box can show values from 6 down to -6 in third and
 * half steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EOSUtility.View.Strobo
{
    /// <summary>
    /// ストロボ設定項目「ストロボ調光補正」
    /// </summary>
    public class strbFlashCompensation : strbComboBox
    {
        private IContainer components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public strbFlashCompensation()
        {
            InitializeComponent();

            // Keys step by 8 per whole stop, so 8 reads "1" and 16 reads "2", with 3, 4 and 5
            // marking the third, half and two-thirds inside each stop. Negative labels use 256
            // minus the positive key, so 253 reads "-1/3" and 208 reads "-6".
            propertyDictionary = new Dictionary<int, String> 
			{	
				{48,	"6"},
				{45,	"5 2/3"},
				{44,	"5 1/2"},
				{43,	"5 1/3"},
				{40,	"5"},
				{37,	"4 2/3"},
				{36, 	"4 1/2"},
				{35,	"4 1/3"},
				{32,	"4"},
				{29,	"3 2/3"},
				{28,	"3 1/2"},
				{27,	"3 1/3"},
				{24,	"3"},
				{21,    "2 2/3"},
				{20,	"2 1/2"},
				{19,	"2 1/3"},
				{16,	"2"},
				{13,	"1 2/3"},
				{12,	"1 1/2"},
				{11,	"1 1/3"},
                {8,	    "1"},
				{5,	    "2/3"},
				{4,	    "1/2"},
				{3,	    "1/3"},
				{0,	    "0"},
				{253,	"-1/3"},
				{252,	"-1/2"},
				{251,	"-2/3"},
				{248,	"-1"},
				{245,	"-1 1/3"},
				{244,	"-1 1/2"},
				{243,	"-1 2/3"},
				{240,	"-2"},
				{237,	"-2 1/3"},
				{236,	"-2 1/2"},
				{235,   "-2 2/3"},
				{232,	"-3"},
				{229,   "-3 1/3"},
				{228,   "-3 1/2"},
				{227,	"-3 2/3"},
				{224,	"-4"},
				{221,	"-4 1/3"},
				{220,	"-4 1/2"},
				{219,	"-4 2/3"},
				{216,	"-5"},
				{213,	"-5 1/3"},
				{212,	"-5 1/2"},
				{211,	"-5 2/3"},
				{208,	"-6"}
			};
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
