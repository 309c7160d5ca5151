/*
 * Declares AppData's shared state: the popup queue, pools, and scratch arrays that coordinate
 * methods fill and return, so each result is overwritten by that method's next call.
 */
using bririlin.unity.ui;
using UnityEngine;
using java.util;

namespace main
{
	public partial class AppData : bririlin.unity.ui.SaveRecorder
	{
		public AppData ()
			: base( true )
		{
		}
		/*========================*\|
	|*		シリアル				*|
	\*========================*/

	
		public int[] addrSC_ = new int[ RES_END ];

		/// <summary>
		/// Each entry is an Object[] of a TextLayout, an int[] of start, id, length, key, wait,
		/// animation flag and character, and an int[] argument or null.
		/// </summary>
		public Vector popupMessages_ = new Vector() ;
	
		public data.ChipModel[] chipModels_ = new data.ChipModel[0] ;
		public Vector effect_ = new Vector() ;
		public Vector destructSmokes_ = new Vector();
		
		
		private int[] tmpInt4_ = new int[4] ;
		public int scriptArgCharacter_ = -1 ;
		public int scriptArgVisitMoney_ = -1;
		public int scriptArgVisitSatisfaction_ = -1;

		public int[][] gameObjectPool_ = JTool.MakeArray<int[][]>(new int[]{256,GOBJP_END}) ;

		public Vector lodgingLog_ = new Vector();

		/// <summary>
		/// DrawPopupMessage regrows this only when it is shorter than popupMessages_, so it can be
		/// longer than the queue.
		/// </summary>
		public int[] drawPopupMessage_heights = new int[0] ;

		internal int[] drawMoney_tmp1 = new int[20];
		internal int[] drawMoney_tmp2 = new int[20];

		/// <summary>
		/// Each array below is returned as its method's result, so copy the values before calling
		/// that method again.
		/// </summary>
		int[] getIsometricView_tmp = new int[2];
		int[] getCellCenter_tmp = new int[2];
		int[] getCellLocation_tmp = new int[2];
		int[] transormTopView_tmp =  new int[2];
		int[] transormIsometricView_tmp =  new int[2];
		int[] crossPointTmp_ = new int[2];
		int[][] crossPoint2Tmp_ = JTool.MakeArray<int[][]>(new int[]{2,2});
		int[] rotatePoint_tmp = new int[2];
		int[] getOrderPosition_tmp = new int[3];
		int[] getOrderPosition_tmp2 = new int[2];
		int[] drawCommand_tmp  = new int[4];

		int[] getEvenlyDivisionArea_tmp_ = new int[2] ;
	}
}
