internal partial class Module1
{
	// Tested results of each certification, indexed by the item number of
	// get_tested_item_index_<region>_certi_test (1..N; 0 is unused): 1 PASS, -1 FAIL, 0 NOT TESTED,
	// the item's test time in seconds, and its name (the tree node's name, the key of the DUT file).
	internal static int[] CERTI_EU_TEST_RESULT = new int[60];
	internal static int[] EU_ITEM_TESTED_TIME = new int[60];
	internal static unsafe sbyte*[] CERTI_EU_TEST_ITEM = new sbyte*[60];
	internal static int[] CERTI_US_TEST_RESULT = new int[39];
	internal static int[] US_ITEM_TESTED_TIME = new int[39];
	internal static unsafe sbyte*[] CERTI_US_TEST_ITEM = new sbyte*[39];
	internal static int[] CERTI_AS_TEST_RESULT = new int[62];
	internal static int[] AS_ITEM_TESTED_TIME = new int[62];
	internal static unsafe sbyte*[] CERTI_AS_TEST_ITEM = new sbyte*[62];
	internal static int[] CERTI_KR_TEST_RESULT = new int[55];
	internal static int[] KR_ITEM_TESTED_TIME = new int[55];
	internal static unsafe sbyte*[] CERTI_KR_TEST_ITEM = new sbyte*[55];
	internal static int[] CERTI_IN_TEST_RESULT = new int[42];
	internal static int[] IN_ITEM_TESTED_TIME = new int[42];
	internal static unsafe sbyte*[] CERTI_IN_TEST_ITEM = new sbyte*[42];
	internal static int[] CERTI_SK_TEST_RESULT = new int[45];
	internal static int[] SKT_ITEM_TESTED_TIME = new int[45];
	internal static unsafe sbyte*[] CERTI_SKT_TEST_ITEM = new sbyte*[45];
	internal static int[] CERTI_TT_TEST_RESULT = new int[19];
	internal static int[] TT_ITEM_TESTED_TIME = new int[19];
	internal static unsafe sbyte*[] CERTI_TT_TEST_ITEM = new sbyte*[19];
	internal static int[] CERTI_AL_TEST_RESULT = new int[5];
	internal static int[] AL_ITEM_TESTED_TIME = new int[5];
	internal static unsafe sbyte*[] CERTI_AL_TEST_ITEM = new sbyte*[5];
}
