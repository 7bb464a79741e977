/*
 * Drives one enemy: init picks one of 46 stat sets and a movement path, and Update then runs
 * per-frame freeze and burn timers, fires bullet bursts, moves along the path, keeps a shadow
 * object in step and fades a hit flash. hit lowers life and applies effects. kill is reached by
 * death, by touching the hero, by leaving the area or at game end; it pays rewards only when k is
 * 1 and always removes the enemy and its shadow. init must run before Update, which reads
 * mainClass and myShadow that only init sets.
 */
using UnityEngine;

[System.Serializable]
public class enemy : MonoBehaviour {
/// <summary>
/// Materials chosen by init; types 27 to 46 reuse img1 to img20 with tougher stats.
/// </summary>
public Material img1;
public Material img2;
public Material img3;
public Material img4;
public Material img5;
public Material img6;
public Material img7;
public Material img8;
public Material img9;
public Material img10;
public Material img11;
public Material img12;
public Material img13;
public Material img14;
public Material img15;
public Material img16;
public Material img17;
public Material img18;
public Material img19;
public Material img20;
public Material img21;
public Material img22;
public Material img23;
public Material img24;
public Material img25;
public Material img26;
/// <summary>
/// Prefabs cloned for shots, the death explosion, the shadow, a 4% power-up and the coins.
/// </summary>
public Transform nBullet;
public Transform nExplo;
public Transform nShadow;
public Transform nPowerU;
public Transform nCoin;
public AudioClip hitSnd;
public AudioClip dieSnd;
public AudioClip shotSnd;
/// <summary>
/// Holds the last bullet or power-up spawned, only long enough to call its init.
/// </summary>
public Transform newBullet;
private background mainClass;
private Transform myShadow;
/// <summary>
/// World units moved per frame; init doubles the per-type value, so 1.5 becomes 3.
/// </summary>
private float speed = 2;
private int maxLife = 100;
private int mylife = 100;
/// <summary>
/// Hit flash strength: hit sets 80 and Update lowers it by 7 per frame.
/// </summary>
private float brillo;
/// <summary>
/// Heading in degrees, where 0 moves down and 90 moves toward +x; the turning paths keep it within
/// -180 to 180.
/// </summary>
private float myAngle;
/// <summary>
/// Set by the first kill call, so later calls do nothing.
/// </summary>
private byte dead;
/// <summary>
/// Frames of freeze left; while above 0 speed is halved and trueSpeed holds the value to restore.
/// </summary>
private int congelandose;
private int ardiendo;
private float trueSpeed;
/// <summary>
/// Frames between bursts, after init multiplies the rolled value by 30.
/// </summary>
private int shotSpd;
private int bDamage;
/// <summary>
/// Extra shots per burst, counted by rafCount; 0 means single shots.
/// </summary>
private int rafaga ;
private int rafCount ;
private int cexp ;
/// <summary>
/// Aim spread in degrees; 0 means shots follow myAngle instead of aiming at the hero.
/// </summary>
private int acc;
private int shotTimer ;
private int trayectoria ;
/// <summary>
/// -1 or 1, the zigzag side or the turn direction; it stays 0 for path 8, which then turns with
/// decreasing angle.
/// </summary>
private int lado ;
/// <summary>
/// For path 3 the frames per zigzag leg; for paths 5 to 8 the heading a loop must come back to.
/// </summary>
private int originalR ;
/// <summary>
/// Shared counter: zigzag leg progress for path 3, frames spent creeping at 0.01 per frame once at
/// or below y 270 for path 4, and straight-flight frames before and between loops for paths 5 to 8.
/// </summary>
private int contG;
void Start() {
transform.Rotate(new Vector3(90, 180, 0));
}
/// <summary>
/// These helpers copy, change and write back one component, because Unity returns position and
/// scale as struct copies that can't be changed in place.
/// </summary>
private void setScaleX(float v) { Vector3 s = transform.localScale; s.x = v; transform.localScale = s; }
private void setScaleZ(float v) { Vector3 s = transform.localScale; s.z = v; transform.localScale = s; }
private void setPosX(float v) { Vector3 p = transform.position; p.x = v; transform.position = p; }
private void setPosY(float v) { Vector3 p = transform.position; p.y = v; transform.position = p; }
/// <summary>
/// Sets up a freshly spawned enemy from a type number img (1 to 46) and a path tr. Any stat a
/// branch doesn't assign keeps its field default, so for img 1 acc and rafaga stay 0 and it fires
/// single unaimed shots. Other img values keep the defaults of speed 2 and 100 life and the
/// prefab's material.
/// </summary>
public virtual void  init ( int  img ,   background  mainInstance ,   int   tr  )
{
 trayectoria = tr; 
tag= "Enemy";
if (img == 1){
  renderer.material = img1;
  setScaleX(42);
  setScaleZ(51);
  speed= 1.5f;
  mylife=5;
  cexp=2;
  bDamage=1;
  // Float Random.Range then a cast that drops the fraction, so this is normally 15, 16 or 17.
  shotSpd=(int)Random.Range(15f,18f);
 }else if (img == 2){
  renderer.material = img2;
  setScaleX(27);
  setScaleZ(55);
  speed= 1;
  mylife=8;
  shotSpd=(int)Random.Range(12f,19f);
  cexp=2;
  bDamage=2;     
 }else if (img == 3){
  renderer.material = img3;
  setScaleX(34);
  setScaleZ(60);
  speed= 1;
  mylife=15;
  acc=15;
  shotSpd=(int)Random.Range(9f,23f);
  cexp=3;
  bDamage=1;
  rafaga=1;
 }else if (img == 4){
  renderer.material = img4;
  setScaleX(52);
  setScaleZ(51);
  speed= 1;
  mylife=23;
  acc=15;
  shotSpd=(int)Random.Range(9f,13f);
  cexp=7;
  bDamage=2;
  rafaga=2;
 }else if (img == 5){
  renderer.material = img5;
  setScaleX(22);
  setScaleZ(81);
  speed= 1;
  mylife=27;
  acc=15;
  shotSpd=(int)Random.Range(8f,16f);
  cexp=10;
  bDamage=2;
  rafaga=1;
 }else if (img == 6){
  renderer.material = img6;
  setScaleX(50);
  setScaleZ(51);
  speed= 1;
  mylife=33;
  acc=15;
  shotSpd=(int)Random.Range(7f,14f);
  cexp=12;
  bDamage=5;
  rafaga=2;
 }else if (img == 7){
  renderer.material = img7;
  setScaleX(50);
  setScaleZ(36);
  speed= 1;
  mylife=45;
  shotSpd=(int)Random.Range(7f,10f);
  cexp=15;
  bDamage=5;
  rafaga=1;
 }else if (img == 8){
  renderer.material = img8;
  setScaleX(53);
  setScaleZ(81);
  speed= 1.5f;
  mylife=55;
  shotSpd=(int)Random.Range(6f,15f);
  cexp=19;
  bDamage=8;
 }else if (img == 9){
  renderer.material = img9;
  setScaleX(35);
  setScaleZ(36);
  speed= 1;
  mylife=70;
  shotSpd=(int)Random.Range(4f,20f);
  cexp=22;
  bDamage=11;
  rafaga=1;
 }else if (img == 10){
  renderer.material = img10;
  setScaleX(49);
  setScaleZ(47);
  speed= 0.5f;
  mylife=100;
  acc=15;
  shotSpd=(int)Random.Range(6f,9f);
  cexp=27;
  bDamage=13;
  rafaga=2;
 }else if (img == 11){
  renderer.material = img11;
  setScaleX(98);
  setScaleZ(65);
  speed= 2;
  mylife=120;
  shotSpd=(int)Random.Range(4f,12f);
  cexp=32;
  bDamage=15;
  rafaga=1;
 }else if (img == 12){
  renderer.material = img12;
  setScaleX(38);
  setScaleZ(54);
  speed= 1;
  mylife=85;
  shotSpd=(int)Random.Range(5f,8f);
  cexp=35;
  bDamage=7;
  rafaga=2;
 }else if (img == 13){
  renderer.material = img13;
  setScaleX(33);
  setScaleZ(50);
  speed= 0.7f;
  mylife=150;
  // From here each type's settings share a line; types 27 to 46 reuse earlier materials and scales
  // with much higher life and damage.
  acc=10;shotSpd=(int)Random.Range(5f,7f);cexp=40;bDamage=15;rafaga=2; }else if (img == 14){renderer.material = img14;setScaleX(47);setScaleZ(48); speed= 1.5f;mylife=190;shotSpd=(int)Random.Range(3f,8f);cexp=45;bDamage=20;rafaga=1;
 }else if (img == 15){renderer.material = img15;setScaleX(67);setScaleZ(45); speed= 1.8f;mylife=170;shotSpd=(int)Random.Range(7f,10f);cexp=50;bDamage=15;rafaga=2;
 }else if (img == 16){renderer.material = img16;setScaleX(58);setScaleZ(60); speed= 2;mylife=200;shotSpd=(int)Random.Range(4f,7f);cexp=53;bDamage=20;rafaga=0;
 }else if (img == 17){renderer.material = img17;setScaleX(83);setScaleZ(69); speed= 2;mylife=250;shotSpd=(int)Random.Range(3f,6f);cexp=55;bDamage=16;rafaga=1;
 }else if (img == 18){renderer.material = img18;setScaleX(68);setScaleZ(55); speed= 1.5f;acc=15;mylife=300;cexp=60;bDamage=20;shotSpd=(int)Random.Range(3f,6f);rafaga=1;
 }else if (img == 19){renderer.material = img19;setScaleX(48);setScaleZ(44); speed= 1.8f;mylife=300;shotSpd=(int)Random.Range(3f,7f);cexp=65;bDamage=21;rafaga=0;
 }else if (img == 20){renderer.material = img20;setScaleX(35);setScaleZ(36); speed= 1;mylife=400;shotSpd=(int)Random.Range(3f,9f);cexp=70;bDamage=21;rafaga=2;
 }else if (img == 21){renderer.material = img21;setScaleX(35);setScaleZ(40);speed= 1;mylife=450;shotSpd=(int)Random.Range(5f,11f);cexp=75;bDamage=18;rafaga=1;acc=15;
 }else if (img == 22){renderer.material = img22;setScaleX(70);setScaleZ(51);  speed= 2;mylife=500;shotSpd=(int)Random.Range(3f,10f);cexp=80;bDamage=21;rafaga=1;
 }else if (img == 23){renderer.material = img23;setScaleX(98);setScaleZ(72); speed= 1.3f;mylife=700;shotSpd=3;cexp=90;bDamage=25;rafaga=1;
 }else if (img == 24){renderer.material = img24;setScaleX(82);setScaleZ(56);  speed= 1;mylife=800;shotSpd=(int)Random.Range(3f,12f);cexp=90;bDamage=19;rafaga=1;acc=15;
 }else if (img == 25){renderer.material = img25;setScaleX(98);setScaleZ(69);speed= 1;mylife=850;shotSpd=(int)Random.Range(3f,9f);cexp=90;bDamage=28;rafaga=1;
 }else if (img == 26){renderer.material = img26;setScaleX(107);setScaleZ(87);  speed= 1;mylife=900;shotSpd=(int)Random.Range(2f,9f);cexp=80;bDamage=29;rafaga=2;
 }else if (img == 27){renderer.material = img1; setScaleX(42); setScaleZ(51);  speed= 2;mylife=900;cexp=80;shotSpd=(int)Random.Range(3f,9f);bDamage=23;rafaga=2;
 }else if (img == 28){renderer.material = img2;setScaleX(27);setScaleZ(55);  speed= 1;mylife=1200;shotSpd=(int)Random.Range(4f,10f);cexp=90;bDamage=25;rafaga=2;
 }else if (img == 29){renderer.material = img3;setScaleX(34);setScaleZ(60); speed= 1;mylife=1400;shotSpd=(int)Random.Range(3f,11f);cexp=123;bDamage=30;rafaga=2;
 }else if (img == 30){renderer.material = img4;setScaleX(52);setScaleZ(51);speed= 1;mylife=1300;shotSpd=(int)Random.Range(4f,10f);cexp=95;bDamage=15;rafaga=1;acc=15;
 }else if (img == 31){renderer.material = img5;setScaleX(22);setScaleZ(81);  speed= 1;mylife=1500;shotSpd=(int)Random.Range(5f,11f);cexp=100;bDamage=42;rafaga=1;
 }else if (img == 32){renderer.material = img6;setScaleX(50);setScaleZ(51);  speed= 2;mylife=1600;shotSpd=(int)Random.Range(3f,11f);cexp=110;bDamage=45;rafaga=2;
 }else if (img == 33){renderer.material = img7;setScaleX(50);  setScaleZ(36);  speed= 1;mylife=1800;shotSpd=(int)Random.Range(3f,11f);cexp=195;bDamage=8;rafaga=3;
 }else if (img == 34){renderer.material = img8;setScaleX(53);setScaleZ(81); speed= 1.8f;mylife=1500;shotSpd=(int)Random.Range(3f,11f);cexp=120;bDamage=35;rafaga=2;
 }else if (img == 35){renderer.material = img9;setScaleX(35);setScaleZ(36); speed= 1;mylife=2100;shotSpd=(int)Random.Range(6f,17f);cexp=190;bDamage=38;acc=15;rafaga=0;
 }else if (img == 36){renderer.material = img10;setScaleX(49);setScaleZ(47); speed= 1.6f;mylife=2400;shotSpd=(int)Random.Range(5f,13f);cexp=195;bDamage=43;rafaga=1;
 }else if (img == 37){renderer.material = img11;setScaleX(98);setScaleZ(65); speed= 1.5f;mylife=2700;shotSpd=(int)Random.Range(2f,10f);cexp=180;bDamage=48;rafaga=2;
 }else if (img == 38){renderer.material = img12;setScaleX(38);setScaleZ(54); speed= 1;mylife=2800;shotSpd=(int)Random.Range(3f,6f);cexp=195;bDamage=50;rafaga=1;acc=25;
 }else if (img == 39){renderer.material = img13;setScaleX(33);setScaleZ(50); speed= 1.5f;mylife=2900;shotSpd=(int)Random.Range(2f,7f);cexp=250;bDamage=57;rafaga=1;
 }else if (img == 40){renderer.material = img14;setScaleX(47);setScaleZ(48); speed= 1.3f;mylife=3200;shotSpd=(int)Random.Range(2f,7f);cexp=220;bDamage=40;rafaga=1;
 }else if (img == 41){renderer.material = img15;setScaleX(67);setScaleZ(45); speed= 1;mylife=3300;shotSpd=(int)Random.Range(2f,5f);cexp=260;bDamage=55;acc=25;rafaga=1;
 }else if (img == 42){renderer.material = img16;setScaleX(58);setScaleZ(60); speed= 1;mylife=3600;shotSpd=(int)Random.Range(3f,8f);cexp=300;bDamage=55;rafaga=1;
 }else if (img == 43){renderer.material = img17;setScaleX(83);setScaleZ(69); speed= 1.4f;mylife=4000;shotSpd=(int)Random.Range(2f,7f);cexp=350;bDamage=65;rafaga=2;
 }else if (img == 44){renderer.material = img18;setScaleX(68);setScaleZ(55); speed= 1;mylife=4500;shotSpd=(int)Random.Range(5f,10f);cexp=380;bDamage=45;acc=10;rafaga=2;
 }else if (img == 45){renderer.material = img19;setScaleX(48);setScaleZ(44); speed= 1;mylife=4900;shotSpd=(int)Random.Range(2f,7f);cexp=390;bDamage=65;rafaga=1;
 }else if (img == 46){renderer.material = img20;setScaleX(35);setScaleZ(36); speed= 1;mylife=5600;shotSpd=(int)Random.Range(2f,7f);cexp=405;bDamage=75;rafaga=1;
 }
 
// Applies to every type: for img 1 speed 1.5 becomes 3, and a rolled 16 becomes 480 frames between
// bursts.
speed*=2;
shotSpd*=30;
maxLife = mylife;
// Starting the countdown at a random point keeps enemies spawned together from firing in step.
shotTimer = (int)Random.Range(1f, shotSpd);
// The shadow starts 30 right and 30 below at z 0.5, the offset Update keeps each frame.
myShadow = (Transform) Instantiate(nShadow, new Vector3(transform.position.x+30, transform.position.y-30, 0.5f), transform.rotation);
((shadow)myShadow.GetComponent(typeof(shadow))).init (img);
this.mainClass = mainInstance;
this.myAngle = 0;
// Sets the starting heading and counters per path: 1 and 6 face +x, 2 and 7 face -x. Each while
// loop rerolls Random.Range(0,3)-1 until it is -1 or 1, which relies on lado starting at 0. Path 3
// gets legs of 30 to 79 frames, path 4 a hold of 120 to 269 frames, and paths 5 to 7 fly straight
// for a random count before the first loop; path 8 sets nothing here.
if (tr == 1)   myAngle += 90; else if(tr == 2) myAngle -= 90; else if (tr == 3) { while(lado==0) lado = -1 + Random.Range(0,3); originalR = 30+Random.Range(0,50); contG=0; }else if (tr == 4) contG=120+Random.Range(0,150);else if (tr == 5) { contG = 20+Random.Range(0,150); while(lado==0) lado = -1 + Random.Range(0,3); }else if (tr == 6) { myAngle += 90; contG = 20 + Random.Range(0,70); while(lado==0) lado = -1 + Random.Range(0,3); }else if (tr == 7) { myAngle -= 90; contG = 20 + Random.Range(0,70); while(lado==0) lado = -1 + Random.Range(0,3);}
// Turns the sprite around world z to match the heading, so paths 1 and 2 also face sideways.
transform.Rotate(new Vector3(0, 0, myAngle),Space.World);
}
/// <summary>
/// Deals dmg and applies an effect: 1 freezes, 2 burns, and any other value only damages. Every
/// call plays the hit sound and restarts the flash.
/// </summary>
public virtual void  hit ( int   dmg ,   int   effect  ) {
mylife-=dmg;
AudioSource.PlayClipAtPoint(hitSnd, Camera.main.transform.position);
brillo = 80;
renderer.material.mainTextureOffset = new Vector2(1,0);
// Speed is saved and halved only when not already frozen, so a second freeze refreshes the 200
// frames without halving again.
if (effect == 1){if (congelandose==0){trueSpeed=speed; speed/=2;}congelandose=200;}
else if (effect == 2) ardiendo = 200;
if (mylife <= 0) kill (1);
}
/// <summary>
/// k of 1 pays out sound, explosion, coins, a possible power-up and a kill count; any other k
/// removes the enemy silently.
/// </summary>
public virtual void  kill ( byte   k  ) {
if (dead == 0) {
 dead = 1;
 if (k == 1) {
  AudioSource.PlayClipAtPoint(dieSnd, Camera.main.transform.position);
  Instantiate(nExplo, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
// Integer Random.Range(0,100) gives 0 to 99, so only 96 to 99 pass, a 4% chance.
if (Random.Range(0,100)>95) {
 newBullet = (Transform) Instantiate(nPowerU, new Vector3(transform.position.x, transform.position.y, transform.position.z), transform.rotation);
((powerUp)newBullet.GetComponent(typeof(powerUp))).init((int)Random.Range(1f,5f));
};
// cexp/2 is integer division, so for cexp 7 the roll lies between 3 and 7.
int thisK = (int)Random.Range(Mathf.Round(cexp/2),cexp);
int thisK2 = 1;
// Large rolls become fewer coins with a larger second init argument: the count is divided by 4 and
// then, if still above 10, by 3, while thisK2 grows by the same factors. A roll of 150 gives 37
// with thisK2 4, then 12 coins with thisK2 12; a roll of 12 skips the first step and gives 4 coins
// with thisK2 3.
if(thisK>15) { thisK = (int)Mathf.Round(thisK/4); thisK2=4;}
if(thisK>10) { thisK = (int)Mathf.Round(thisK/3); thisK2*=3;}
for (int i=0;i<thisK;i++){
 Transform newCoin = (Transform) Instantiate(nCoin, new Vector3(transform.position.x, transform.position.y, 0.01f), transform.rotation);
((coin)newCoin.GetComponent(typeof(coin))).init(mainClass, thisK2);
}
mainClass.killedEnemies += 1;
}
((shadow)myShadow.GetComponent(typeof(shadow))).kill ();
// Unity carries out Destroy at the end of the frame, so the lines after it still run.
Destroy(gameObject);
Destroy(this);
// totalEnemies drops for every removal, killedEnemies only when k is 1.
mainClass.totalEnemies -= 1;
}
}
public virtual void  Update () {
if (background.gPaused == 1) return;
// At game end the enemy leaves without rewards.
if (mainClass.gameEnd == 1) kill(0);

if (congelandose > 0) { congelandose--; if (congelandose == 0){ speed = trueSpeed; } }
// Counting down from 200, the check passes at 190, 180 and so on to 0, so a full burn deals 20
// ticks of 4, 80 damage in all.
if (ardiendo > 0) { ardiendo--; if (ardiendo%10==0) hit(4,0);}

// A burst is rafaga + 1 shots with 10 frames between them, then the wait of shotSpd.
if (shotTimer > 0) shotTimer--;else {if (rafCount<rafaga) {rafCount++; shotTimer = 10;} else {rafCount=0; shotTimer = shotSpd;}
 // A shot fires every time the timer runs out, whether that starts or ends a burst.
 newBullet = (Transform) Instantiate(nBullet, new Vector3(transform.position.x, transform.position.y,transform.position.z), Quaternion.identity);
 int totalangle=0;
 if (acc>0) {
	// Atan2 gives degrees measured from +x; adding 90 matches myAngle's scale, so a hero straight
	// below gives -90+90 = 0.
	totalangle = (int)Mathf.Round(Mathf.Atan2((mainClass.myHero.transform.position.y - transform.position.y),(mainClass.myHero.transform.position.x - transform.position.x))*180/Mathf.PI+90);
	// acc/2 is integer division and Random.Range(0,acc) gives 0 to acc-1, so acc 15 shifts the aim
	// from 7 down to -7 degrees.
	totalangle += (int)(Mathf.Round(acc/2)-Random.Range(0,acc));
    } else totalangle = (int)myAngle;
((bullet)newBullet.GetComponent(typeof(bullet))).init(1, totalangle, 1, bDamage);
AudioSource.PlayClipAtPoint(shotSnd, Camera.main.transform.position);}
//Mover 0=abajo, 1=derecha, 2=izquierda, 3=zigzag abajo, 4=avance gradual a medio mapa, 5=redondo, 6=redondo desviado, 7=redondo desviado2, 8=redondo voltereta
if (trayectoria == 0) setPosY(transform.position.y - speed);
else if (trayectoria == 1) setPosX(transform.position.x + speed);
else if (trayectoria == 2) setPosX(transform.position.x - speed);
else if (trayectoria == 3) { setPosY(transform.position.y - speed);
	// Moves sideways only inside x -230 to 230 but keeps counting, so each leg lasts originalR+1
	// frames even when pinned at an edge.
	if (lado==1) {
		if (transform.position.x<230) setPosX(transform.position.x + speed);
		if (contG < originalR)contG++;
		else {contG=0; lado=-1;}
	}else {
		if (transform.position.x>-230) setPosX(transform.position.x - speed);
		if (contG < originalR)contG++;
		else {contG=0; lado=1;}
	}
}
else if (trayectoria == 4) {  if (transform.position.y > 270 || contG==0) setPosY(transform.position.y - speed); else { setPosY(transform.position.y - 0.01f); contG--;}}
else if (trayectoria == 5 || trayectoria == 6 || trayectoria == 7 || trayectoria == 8) {
	// For headings up to 180 the step is speed·sin across and -speed·cos down, so 0 goes straight
	// down and 90 goes toward +x.
	if (myAngle>180){ setPosX(transform.position.x - (speed*Mathf.Sin(Mathf.Deg2Rad*myAngle))); setPosY(transform.position.y + (speed*Mathf.Cos(Mathf.Deg2Rad*myAngle))); }
	else { setPosX(transform.position.x + (speed*Mathf.Sin(Mathf.Deg2Rad*myAngle))); setPosY(transform.position.y - (speed*Mathf.Cos(Mathf.Deg2Rad*myAngle)));}
	// While contG counts down the enemy flies straight and records its heading; at 0 it turns 1
	// degree per frame toward lado, wrapping at ±180. When the heading equals originalR after a
	// full loop, it flies straight for 500 frames.
	if (contG>0) { contG--; originalR = (int)myAngle;
	}else if (lado==1) { myAngle+=1; if (myAngle>180) myAngle-=360; transform.Rotate(new Vector3(0, 0, 1),Space.World); if (myAngle==originalR) contG=500;
	}else { myAngle-=1; if (myAngle<-180) myAngle+=360; transform.Rotate(new Vector3(0, 0, -1),Space.World); if (myAngle==originalR) contG=500;}
}

myShadow.position = new Vector3(transform.position.x+30, transform.position.y-30, 0.5f);
myShadow.rotation = transform.rotation;

if (brillo>0) { 
	brillo-=7; if (brillo<0) brillo = 0;
	// Steps the flash down in eighths: 73 gives round(7.3)/8 = 0.875, and from 80 it reaches 0
	// after 12 frames.
	renderer.material.mainTextureOffset  = new Vector2((Mathf.Round(brillo/10)/8),0);
}

// Leaving below y -550 or beyond x ±500 removes the enemy without rewards.
if (transform.position.y<-550 || transform.position.x<-500 || transform.position.x>500) kill(0);
}
/// <summary>
/// Touching an object named as a clone of heroC deals three times the bullet damage to the hero,
/// then destroys this enemy with rewards.
/// </summary>
public void  OnTriggerEnter( Collider  myTrigger  ) {
if (myTrigger.gameObject.name == "heroC(Clone)") {
	((heroe)myTrigger.gameObject.GetComponent(typeof(heroe))).hit(bDamage*3);
  kill(1);
}
}
    }
