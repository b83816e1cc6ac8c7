/*
 * Maps each product to a pair of parameterless methods: one opens that product's shop page and the
 * other its demonstration video, both through Application.OpenURL, which hands the address to the
 * platform's default handler, usually a browser. The class holds no fields and no state, so the
 * methods can be called in any order and any number of times, and each call only opens one fixed
 * address. Because every method is public, void and takes no arguments, Unity can list it as a
 * target for a UnityEvent such as a button's click event.
 */
using UnityEngine;

/// <summary>
/// Derives from MonoBehaviour only so it can sit on a GameObject and be chosen as an event target;
/// it uses no Unity callbacks such as Start or Update.
/// </summary>
public class Video_Link : MonoBehaviour {
	
		/// <summary>
		/// Buy_ methods open the product's page on the shop site; renaming one can break any event
		/// binding stored by method name in a scene or prefab.
		/// </summary>
		public void Buy_Sunglass () {
		Application.OpenURL ("http://shop.example/hd-vision-sun-glass.html");
	}

	/// <summary>
	/// Video_ methods open the product's video page; the address is fixed at compile time, so
	/// changing a link means editing the string and rebuilding.
	/// </summary>
	public void Video_Sunglass () {
		Application.OpenURL ("https://www.youtube.com/watch?v=yL_z0IIDYq8");
	}
	
	public void Buy_Sewing () {
		Application.OpenURL ("http://shop.example/home-and-lifestyle/sewing-genie.html");
	}
	
	public void Video_Sewing () {
		Application.OpenURL ("https://www.youtube.com/watch?v=52xdOBuqSiI");
	}
	
	public void Buy_Ageless_Wonder () {
		Application.OpenURL ("http://shop.example/ageless-wonder.html");
	}
	
	public void Video_Ageless_Wonder () {
		Application.OpenURL ("https://www.youtube.com/watch?v=-DnRsC5Se7M");
	}
	
	public void Buy_Bullet_Pro () {
		Application.OpenURL ("http://shop.example/pedi-bullet-pro.html");
	}
	
	/// <summary>
	/// OpenURL returns nothing, so this code gets no result back and cannot tell whether an address
	/// failed to open.
	/// </summary>
	public void Video_Bullet_Pro () {
		Application.OpenURL ("https://www.youtube.com/watch?v=5V1VmJwmzJw");
	}
	
	public void Buy_Screw_Driver () {
		Application.OpenURL ("http://shop.example/tim-and-brown-007-cordless-screwdriver.html");
	}
	
	public void Video_Screw_Driver () {
		Application.OpenURL ("https://www.youtube.com/watch?v=lRPL4vEFRYw");
	}
	
	public void Buy_Driller () {
		Application.OpenURL ("http://shop.example/tim-and-brown-900s-cordless-drill-and-driver.html");
	}
	
	public void Video_Driller () {
		Application.OpenURL ("https://www.youtube.com/watch?v=VETOI5t5TS0");
	}

	public void Buy_Go_Go_Nail () {
		Application.OpenURL ("http://shop.example/gogo-nails.html");
	}
	
	public void Video_Go_Go_Nail () {
		Application.OpenURL ("https://www.youtube.com/watch?v=Q4xWFIX4Wl0");
	}
	
	public void Buy_Garden_Hose () {
		Application.OpenURL ("http://shop.example/flexible-garden-hose.html");
	}
	
	public void Video_Garden_Hose () {
		Application.OpenURL ("https://www.youtube.com/watch?v=I_k1GaBQjc8");
	}
	
	public void Buy_Mini_Shaw () {
		Application.OpenURL ("http://shop.example/mini-rotating-saw.html");
	}
	
	public void Video_Mini_Shaw () {
		Application.OpenURL ("https://www.youtube.com/watch?v=PiVLZxztd2I");
	}
	
	public void Buy_Back_Magic () {
		Application.OpenURL ("http://shop.example/back-magic.html");
	}
	
	public void Video_Back_Magic () {
		Application.OpenURL ("https://www.youtube.com/watch?v=tArGC42aFlE");
	}
	
	public void Buy_Hair_Removal () {
		Application.OpenURL ("http://shop.example/nina-silk-hair-remover.html");
	}
	
	/// <summary>
	/// Some addresses carry extra query or fragment parts after the video identifier; they are part
	/// of the literal and must be kept when the string is edited.
	/// </summary>
	public void Video_Hair_Removal () {
		Application.OpenURL ("https://www.youtube.com/watch?v=cGYnf2TnjPg&t=28");
	}
	
	public void Buy_Travel_Steamer () {
		Application.OpenURL ("http://shop.example/travel-steamer.html");
	}
	
	public void Video_Travel_Steamer () {
		Application.OpenURL ("https://www.youtube.com/watch?v=Us74G4SsDzQ");
	}
	
	public void Buy_Vacuum_Cleaner () {
		Application.OpenURL ("http://shop.example/x5-vacuum-cleaner.html");
	}
	
	public void Video_Vacuum_Cleaner () {
		Application.OpenURL ("https://www.youtube.com/watch?v=danXiHBhswE");
	}
	
	public void Buy_Trolley () {
		Application.OpenURL ("http://shop.example/home-and-lifestyle/multifunction-foldable-trolley.html");
	}
	
	public void Video_Trolley () {
		Application.OpenURL ("https://www.youtube.com/watch?v=rYyimovw9KA");
	}
	
	public void Buy_Table_Mate () {
		Application.OpenURL ("http://shop.example/home-and-lifestyle/tablemate-2.html");
	}
	
	public void Video_Table_Mate () {
		Application.OpenURL ("https://www.youtube.com/watch?v=F_K394PoQLE");
	}
	
	public void Buy_Super_Ladder () {
		Application.OpenURL ("http://shop.example/home-and-lifestyle/super-ladder.html");
	}
	
	public void Video_Super_Ladder () {
		Application.OpenURL ("https://www.youtube.com/watch?v=1O0bkSF-91Q#t=133");
	}
	
	public void Buy_Brush () {
		Application.OpenURL ("http://shop.example/no-no-chikku-hair-brush-detangling-hair-brush.html");
	}
	
	public void Video_Brush () {
		Application.OpenURL ("http://shop.example/no-no-chikku-hair-brush-detangling-hair-brush.html");
	}
	
	public void Buy_Knives () {
		Application.OpenURL ("http://shop.example/cryogen-knives.html?filter_name=knives");
	}
	
	public void Video_Knives () {
		Application.OpenURL ("https://www.youtube.com/watch?v=ALeuMsorfNQ");
	}
	
	public void Buy_Igrow () {
		Application.OpenURL ("http://shop.example/personal-care/igrow-hair-growth.html");
	}
	
	public void Video_Igrow () {
		Application.OpenURL ("https://www.youtube.com/watch?v=13dbVe5sFYA");
	}
	
	public void Buy_Ez_Curl () {
		Application.OpenURL ("http://shop.example/personal-care/ez-curl.html");
	}
	
	public void Video_Ez_Curl () {
		Application.OpenURL ("https://www.youtube.com/watch?v=hkatuBCLnQI");
	}
	
	public void Buy_Ceramicore () {
		Application.OpenURL ("http://shop.example/ceramicore.html");
	}
	
	public void Video_Ceramicore () {
		Application.OpenURL ("https://www.youtube.com/watch?v=0vGJ3MqQ3to");
	}
	
	public void Buy_Airwave_Fryer () {
		Application.OpenURL ("http://shop.example/airwave-fryer.html");
	}
	
	public void Video_Airwave_Fryer () {
		Application.OpenURL ("https://www.youtube.com/watch?v=2n3sI8jrIO4");
	}
	
	/// <summary>
	/// Buy_Nail and Buy_Go_Go_Nail open different shop pages; choose by method name when wiring
	/// events, since the pairs are told apart only by name.
	/// </summary>
	public void Buy_Nail () {
		Application.OpenURL ("http://shop.example/hollywood-nails.html");
	}
	
	public void Video_Nail () {
		Application.OpenURL ("https://www.youtube.com/watch?v=hi_S-5AI0rA");
	}
	
	public void Buy_Jeans () {
		Application.OpenURL ("http://shop.example/le-jeans.html");
	}
	
	public void Video_Jeans () {
		Application.OpenURL ("https://www.youtube.com/watch?v=D0qStpSstUY");
	}
	
	public void Buy_Bra () {
		Application.OpenURL ("http://shop.example/genie-bra.html");
	}
	
	/// <summary>
	/// A new product follows the same pattern: add one Buy_ and one Video_ method, each a single
	/// OpenURL call with its own fixed address.
	/// </summary>
	public void Video_Bra () {
		Application.OpenURL ("https://www.youtube.com/watch?v=BCoTkZhtkJ0");
	}
}
