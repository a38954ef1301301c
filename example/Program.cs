// Plays the part of the game's scripts: on the Android player, starts the SDK, then calls each job
// of MeldaLio once, so that each log line and each call that reached AdvApi or BuyApi shows.
using UnityEngine;

Application.platform = RuntimePlatform.Android;
MeldaLio.initSdk();
MeldaLio.ShowAd(3);
MeldaLio.newShowAd(3, 12);
MeldaLio.showNativeAd("pause", 10, 20, 300, 250);
MeldaLio.closeNativeAd();
MeldaLio.closeBannerAd();
MeldaLio.showExitDialog();
MeldaLio.doCharge(1);
MeldaLio.doCharge(2, "coins_500");
MeldaLio.doCharge("vip_car");
MeldaLio.newDoCharge("vip_car", 4, 12);
MeldaLio.doRestore();
MeldaLio.sendGameLoadCallBack();
MeldaLio.enterGameLevels("car_07", 12, 2);
MeldaLio.enter_Lever2();
MeldaLio.gotoGameLevels("car_07", 1500, 3, 12);
MeldaLio.getGoods("coin", 200, 5, 12);
MeldaLio.consumeGoods("n2o", 1, 6, 12);
MeldaLio.consume("car_07", 7, 12);
MeldaLio.buttonClick("garage", 8);
MeldaLio.userCar("car_07:lv3", 12);
MeldaLio.userCarInfos("car_01,car_07");
MeldaLio.userControl(12, "60%", "40%");
MeldaLio.quitGameLevels("car_07", 1, 12, 2, 1, 2);
MeldaLio.commonLog("shop_open", "from=menu");
