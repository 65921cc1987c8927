namespace LibrarySolution.Resources.App {
    public partial class AppResources {
        
        public static string __SYS_0489 {
            get {
                return ResourceManager.GetString("__SYS_0489", resourceCulture);
            }
        }
        
        public static string __SYS_0490 {
            get {
                return ResourceManager.GetString("__SYS_0490", resourceCulture);
            }
        }
        
        public static string __SYS_0491 {
            get {
                return ResourceManager.GetString("__SYS_0491", resourceCulture);
            }
        }
        
        public static string __SYS_0492 {
            get {
                return ResourceManager.GetString("__SYS_0492", resourceCulture);
            }
        }
        
        public static string __SYS_0493 {
            get {
                return ResourceManager.GetString("__SYS_0493", resourceCulture);
            }
        }
        
        public static string __SYS_0494 {
            get {
                return ResourceManager.GetString("__SYS_0494", resourceCulture);
            }
        }
        
        public static string __SYS_0495 {
            get {
                return ResourceManager.GetString("__SYS_0495", resourceCulture);
            }
        }
        
        public static string __SYS_0496 {
            get {
                return ResourceManager.GetString("__SYS_0496", resourceCulture);
            }
        }
        
        public static string __SYS_0497 {
            get {
                return ResourceManager.GetString("__SYS_0497", resourceCulture);
            }
        }
        
        public static string __SYS_0498 {
            get {
                return ResourceManager.GetString("__SYS_0498", resourceCulture);
            }
        }
        
        public static string __SYS_0499 {
            get {
                return ResourceManager.GetString("__SYS_0499", resourceCulture);
            }
        }
        
        public static string __SYS_0500 {
            get {
                return ResourceManager.GetString("__SYS_0500", resourceCulture);
            }
        }
        
        public static string __SYS_0501 {
            get {
                return ResourceManager.GetString("__SYS_0501", resourceCulture);
            }
        }
        
        public static string __SYS_0502 {
            get {
                return ResourceManager.GetString("__SYS_0502", resourceCulture);
            }
        }
        
        public static string __SYS_0503 {
            get {
                return ResourceManager.GetString("__SYS_0503", resourceCulture);
            }
        }
        
        public static string __SYS_0504 {
            get {
                return ResourceManager.GetString("__SYS_0504", resourceCulture);
            }
        }
        
        public static string __SYS_0505 {
            get {
                return ResourceManager.GetString("__SYS_0505", resourceCulture);
            }
        }
        
        public static string __SYS_0506 {
            get {
                return ResourceManager.GetString("__SYS_0506", resourceCulture);
            }
        }
        
        public static string __SYS_0507 {
            get {
                return ResourceManager.GetString("__SYS_0507", resourceCulture);
            }
        }
        
        public static string __SYS_0508 {
            get {
                return ResourceManager.GetString("__SYS_0508", resourceCulture);
            }
        }
        
        public static string __SYS_0509 {
            get {
                return ResourceManager.GetString("__SYS_0509", resourceCulture);
            }
        }
        
        public static string __SYS_0510 {
            get {
                return ResourceManager.GetString("__SYS_0510", resourceCulture);
            }
        }
        
        public static string __SYS_0511 {
            get {
                return ResourceManager.GetString("__SYS_0511", resourceCulture);
            }
        }
        
        public static string __SYS_0512 {
            get {
                return ResourceManager.GetString("__SYS_0512", resourceCulture);
            }
        }
        
        public static string __SYS_0513 {
            get {
                return ResourceManager.GetString("__SYS_0513", resourceCulture);
            }
        }
        
        public static string __SYS_0514 {
            get {
                return ResourceManager.GetString("__SYS_0514", resourceCulture);
            }
        }
        
        public static string __SYS_0515 {
            get {
                return ResourceManager.GetString("__SYS_0515", resourceCulture);
            }
        }
        
        public static string __SYS_0516 {
            get {
                return ResourceManager.GetString("__SYS_0516", resourceCulture);
            }
        }
        
        public static string __SYS_0517 {
            get {
                return ResourceManager.GetString("__SYS_0517", resourceCulture);
            }
        }
        
        public static string __SYS_0518 {
            get {
                return ResourceManager.GetString("__SYS_0518", resourceCulture);
            }
        }
        
        public static string __SYS_0519 {
            get {
                return ResourceManager.GetString("__SYS_0519", resourceCulture);
            }
        }
        
        public static string __SYS_0520 {
            get {
                return ResourceManager.GetString("__SYS_0520", resourceCulture);
            }
        }
        
        public static string __SYS_0521 {
            get {
                return ResourceManager.GetString("__SYS_0521", resourceCulture);
            }
        }
        
        public static string __SYS_0522 {
            get {
                return ResourceManager.GetString("__SYS_0522", resourceCulture);
            }
        }
        
        public static string __SYS_0523 {
            get {
                return ResourceManager.GetString("__SYS_0523", resourceCulture);
            }
        }
        
        public static string __SYS_0524 {
            get {
                return ResourceManager.GetString("__SYS_0524", resourceCulture);
            }
        }
        
        public static string __SYS_0525 {
            get {
                return ResourceManager.GetString("__SYS_0525", resourceCulture);
            }
        }
        
        public static string __SYS_0526 {
            get {
                return ResourceManager.GetString("__SYS_0526", resourceCulture);
            }
        }
        
        public static string __SYS_0527 {
            get {
                return ResourceManager.GetString("__SYS_0527", resourceCulture);
            }
        }
        
        public static string __SYS_0528 {
            get {
                return ResourceManager.GetString("__SYS_0528", resourceCulture);
            }
        }
        
        public static string __SYS_0529 {
            get {
                return ResourceManager.GetString("__SYS_0529", resourceCulture);
            }
        }
        
        public static string __SYS_0530 {
            get {
                return ResourceManager.GetString("__SYS_0530", resourceCulture);
            }
        }
        
        public static string __SYS_0531 {
            get {
                return ResourceManager.GetString("__SYS_0531", resourceCulture);
            }
        }
        
        public static string __SYS_0532 {
            get {
                return ResourceManager.GetString("__SYS_0532", resourceCulture);
            }
        }
        
        public static string __SYS_0533 {
            get {
                return ResourceManager.GetString("__SYS_0533", resourceCulture);
            }
        }
        
        public static string __SYS_0534 {
            get {
                return ResourceManager.GetString("__SYS_0534", resourceCulture);
            }
        }
        
        public static string __SYS_0535 {
            get {
                return ResourceManager.GetString("__SYS_0535", resourceCulture);
            }
        }
        
        public static string __SYS_0536 {
            get {
                return ResourceManager.GetString("__SYS_0536", resourceCulture);
            }
        }
        
        public static string __SYS_0537 {
            get {
                return ResourceManager.GetString("__SYS_0537", resourceCulture);
            }
        }
        
        public static string __SYS_0538 {
            get {
                return ResourceManager.GetString("__SYS_0538", resourceCulture);
            }
        }
        
        public static string __SYS_0539 {
            get {
                return ResourceManager.GetString("__SYS_0539", resourceCulture);
            }
        }
        
        public static string __SYS_0540 {
            get {
                return ResourceManager.GetString("__SYS_0540", resourceCulture);
            }
        }
        
        public static string __SYS_0541 {
            get {
                return ResourceManager.GetString("__SYS_0541", resourceCulture);
            }
        }
        
        public static string __SYS_0542 {
            get {
                return ResourceManager.GetString("__SYS_0542", resourceCulture);
            }
        }
        
        public static string __SYS_0543 {
            get {
                return ResourceManager.GetString("__SYS_0543", resourceCulture);
            }
        }
        
        public static string __SYS_0544 {
            get {
                return ResourceManager.GetString("__SYS_0544", resourceCulture);
            }
        }
        
        public static string __SYS_0545 {
            get {
                return ResourceManager.GetString("__SYS_0545", resourceCulture);
            }
        }
        
        public static string __SYS_0546 {
            get {
                return ResourceManager.GetString("__SYS_0546", resourceCulture);
            }
        }
        
        public static string __SYS_0547 {
            get {
                return ResourceManager.GetString("__SYS_0547", resourceCulture);
            }
        }
        
        public static string __SYS_0548 {
            get {
                return ResourceManager.GetString("__SYS_0548", resourceCulture);
            }
        }
        
        public static string __SYS_0549 {
            get {
                return ResourceManager.GetString("__SYS_0549", resourceCulture);
            }
        }
        
        public static string __SYS_0550 {
            get {
                return ResourceManager.GetString("__SYS_0550", resourceCulture);
            }
        }
        
        public static string __SYS_0551 {
            get {
                return ResourceManager.GetString("__SYS_0551", resourceCulture);
            }
        }
        
        public static string __SYS_0552 {
            get {
                return ResourceManager.GetString("__SYS_0552", resourceCulture);
            }
        }
        
        public static string __SYS_0553 {
            get {
                return ResourceManager.GetString("__SYS_0553", resourceCulture);
            }
        }
        
        public static string __SYS_0554 {
            get {
                return ResourceManager.GetString("__SYS_0554", resourceCulture);
            }
        }
        
        public static string __SYS_0555 {
            get {
                return ResourceManager.GetString("__SYS_0555", resourceCulture);
            }
        }
        
        public static string __SYS_0556 {
            get {
                return ResourceManager.GetString("__SYS_0556", resourceCulture);
            }
        }
        
        public static string __SYS_0557 {
            get {
                return ResourceManager.GetString("__SYS_0557", resourceCulture);
            }
        }
        
        public static string __SYS_0558 {
            get {
                return ResourceManager.GetString("__SYS_0558", resourceCulture);
            }
        }
        
        public static string __SYS_0559 {
            get {
                return ResourceManager.GetString("__SYS_0559", resourceCulture);
            }
        }
        
        public static string __SYS_0560 {
            get {
                return ResourceManager.GetString("__SYS_0560", resourceCulture);
            }
        }
        
        public static string __SYS_0561 {
            get {
                return ResourceManager.GetString("__SYS_0561", resourceCulture);
            }
        }
        
        public static string __SYS_0562 {
            get {
                return ResourceManager.GetString("__SYS_0562", resourceCulture);
            }
        }
        
        public static string __SYS_0563 {
            get {
                return ResourceManager.GetString("__SYS_0563", resourceCulture);
            }
        }
        
        public static string __SYS_0564 {
            get {
                return ResourceManager.GetString("__SYS_0564", resourceCulture);
            }
        }
        
        public static string __SYS_0565 {
            get {
                return ResourceManager.GetString("__SYS_0565", resourceCulture);
            }
        }
        
        public static string __SYS_0566 {
            get {
                return ResourceManager.GetString("__SYS_0566", resourceCulture);
            }
        }
        
        public static string __SYS_0567 {
            get {
                return ResourceManager.GetString("__SYS_0567", resourceCulture);
            }
        }
        
        public static string __SYS_0568 {
            get {
                return ResourceManager.GetString("__SYS_0568", resourceCulture);
            }
        }
        
        public static string __SYS_0569 {
            get {
                return ResourceManager.GetString("__SYS_0569", resourceCulture);
            }
        }
        
        public static string __SYS_0570 {
            get {
                return ResourceManager.GetString("__SYS_0570", resourceCulture);
            }
        }
        
        public static string __SYS_0571 {
            get {
                return ResourceManager.GetString("__SYS_0571", resourceCulture);
            }
        }
        
        public static string __SYS_0572 {
            get {
                return ResourceManager.GetString("__SYS_0572", resourceCulture);
            }
        }
        
        public static string __SYS_0573 {
            get {
                return ResourceManager.GetString("__SYS_0573", resourceCulture);
            }
        }
        
        public static string __SYS_0574 {
            get {
                return ResourceManager.GetString("__SYS_0574", resourceCulture);
            }
        }
        
        public static string __SYS_0575 {
            get {
                return ResourceManager.GetString("__SYS_0575", resourceCulture);
            }
        }
        
        public static string __SYS_0576 {
            get {
                return ResourceManager.GetString("__SYS_0576", resourceCulture);
            }
        }
        
        public static string __SYS_0577 {
            get {
                return ResourceManager.GetString("__SYS_0577", resourceCulture);
            }
        }
        
        public static string __SYS_0578 {
            get {
                return ResourceManager.GetString("__SYS_0578", resourceCulture);
            }
        }
        
        public static string __SYS_0579 {
            get {
                return ResourceManager.GetString("__SYS_0579", resourceCulture);
            }
        }
        
        public static string __SYS_0580 {
            get {
                return ResourceManager.GetString("__SYS_0580", resourceCulture);
            }
        }
        
        public static string __SYS_0581 {
            get {
                return ResourceManager.GetString("__SYS_0581", resourceCulture);
            }
        }
        
        public static string __SYS_0582 {
            get {
                return ResourceManager.GetString("__SYS_0582", resourceCulture);
            }
        }
        
        public static string __SYS_0583 {
            get {
                return ResourceManager.GetString("__SYS_0583", resourceCulture);
            }
        }
        
        public static string __SYS_0584 {
            get {
                return ResourceManager.GetString("__SYS_0584", resourceCulture);
            }
        }
        
        public static string __SYS_0585 {
            get {
                return ResourceManager.GetString("__SYS_0585", resourceCulture);
            }
        }
        
        public static string __SYS_0586 {
            get {
                return ResourceManager.GetString("__SYS_0586", resourceCulture);
            }
        }
        
        public static string __SYS_0587 {
            get {
                return ResourceManager.GetString("__SYS_0587", resourceCulture);
            }
        }
        
        public static string __SYS_0588 {
            get {
                return ResourceManager.GetString("__SYS_0588", resourceCulture);
            }
        }
        
        public static string __SYS_0589 {
            get {
                return ResourceManager.GetString("__SYS_0589", resourceCulture);
            }
        }
        
        public static string __SYS_0590 {
            get {
                return ResourceManager.GetString("__SYS_0590", resourceCulture);
            }
        }
        
        public static string __SYS_0591 {
            get {
                return ResourceManager.GetString("__SYS_0591", resourceCulture);
            }
        }
        
        public static string __SYS_0592 {
            get {
                return ResourceManager.GetString("__SYS_0592", resourceCulture);
            }
        }
        
        public static string __SYS_0593 {
            get {
                return ResourceManager.GetString("__SYS_0593", resourceCulture);
            }
        }
        
        public static string __SYS_0594 {
            get {
                return ResourceManager.GetString("__SYS_0594", resourceCulture);
            }
        }
        
        public static string __SYS_0595 {
            get {
                return ResourceManager.GetString("__SYS_0595", resourceCulture);
            }
        }
        
        public static string __SYS_0596 {
            get {
                return ResourceManager.GetString("__SYS_0596", resourceCulture);
            }
        }
        
        public static string __SYS_0597 {
            get {
                return ResourceManager.GetString("__SYS_0597", resourceCulture);
            }
        }
        
        public static string __SYS_0598 {
            get {
                return ResourceManager.GetString("__SYS_0598", resourceCulture);
            }
        }
        
        public static string __SYS_0599 {
            get {
                return ResourceManager.GetString("__SYS_0599", resourceCulture);
            }
        }
        
        public static string __SYS_0600 {
            get {
                return ResourceManager.GetString("__SYS_0600", resourceCulture);
            }
        }
        
        public static string __SYS_0601 {
            get {
                return ResourceManager.GetString("__SYS_0601", resourceCulture);
            }
        }
        
        public static string __SYS_0602 {
            get {
                return ResourceManager.GetString("__SYS_0602", resourceCulture);
            }
        }
        
        public static string __SYS_0603 {
            get {
                return ResourceManager.GetString("__SYS_0603", resourceCulture);
            }
        }
        
        public static string __SYS_0604 {
            get {
                return ResourceManager.GetString("__SYS_0604", resourceCulture);
            }
        }
        
        public static string __SYS_0605 {
            get {
                return ResourceManager.GetString("__SYS_0605", resourceCulture);
            }
        }
        
        public static string __SYS_0606 {
            get {
                return ResourceManager.GetString("__SYS_0606", resourceCulture);
            }
        }
        
        public static string __SYS_0607 {
            get {
                return ResourceManager.GetString("__SYS_0607", resourceCulture);
            }
        }
        
        public static string __SYS_0608 {
            get {
                return ResourceManager.GetString("__SYS_0608", resourceCulture);
            }
        }
        
        public static string __SYS_0609 {
            get {
                return ResourceManager.GetString("__SYS_0609", resourceCulture);
            }
        }
        
        public static string __SYS_0610 {
            get {
                return ResourceManager.GetString("__SYS_0610", resourceCulture);
            }
        }
        
        public static string __SYS_0611 {
            get {
                return ResourceManager.GetString("__SYS_0611", resourceCulture);
            }
        }
        
        public static string __SYS_0612 {
            get {
                return ResourceManager.GetString("__SYS_0612", resourceCulture);
            }
        }
        
        public static string __SYS_0613 {
            get {
                return ResourceManager.GetString("__SYS_0613", resourceCulture);
            }
        }
        
        public static string __SYS_0614 {
            get {
                return ResourceManager.GetString("__SYS_0614", resourceCulture);
            }
        }
        
        public static string __SYS_0615 {
            get {
                return ResourceManager.GetString("__SYS_0615", resourceCulture);
            }
        }
        
        public static string __SYS_0616 {
            get {
                return ResourceManager.GetString("__SYS_0616", resourceCulture);
            }
        }
        
        public static string __SYS_0617 {
            get {
                return ResourceManager.GetString("__SYS_0617", resourceCulture);
            }
        }
        
        public static string __SYS_0618 {
            get {
                return ResourceManager.GetString("__SYS_0618", resourceCulture);
            }
        }
        
        public static string __SYS_0619 {
            get {
                return ResourceManager.GetString("__SYS_0619", resourceCulture);
            }
        }
        
        public static string __SYS_0620 {
            get {
                return ResourceManager.GetString("__SYS_0620", resourceCulture);
            }
        }
        
        public static string __SYS_0621 {
            get {
                return ResourceManager.GetString("__SYS_0621", resourceCulture);
            }
        }
        
        public static string __SYS_0622 {
            get {
                return ResourceManager.GetString("__SYS_0622", resourceCulture);
            }
        }
        
        public static string __SYS_0623 {
            get {
                return ResourceManager.GetString("__SYS_0623", resourceCulture);
            }
        }
        
        public static string __SYS_0624 {
            get {
                return ResourceManager.GetString("__SYS_0624", resourceCulture);
            }
        }
        
        public static string __SYS_0625 {
            get {
                return ResourceManager.GetString("__SYS_0625", resourceCulture);
            }
        }
        
        public static string __SYS_0626 {
            get {
                return ResourceManager.GetString("__SYS_0626", resourceCulture);
            }
        }
        
        public static string __SYS_0627 {
            get {
                return ResourceManager.GetString("__SYS_0627", resourceCulture);
            }
        }
        
        public static string __SYS_0628 {
            get {
                return ResourceManager.GetString("__SYS_0628", resourceCulture);
            }
        }
        
        public static string __SYS_0629 {
            get {
                return ResourceManager.GetString("__SYS_0629", resourceCulture);
            }
        }
        
        public static string __SYS_0630 {
            get {
                return ResourceManager.GetString("__SYS_0630", resourceCulture);
            }
        }
        
        public static string __SYS_0631 {
            get {
                return ResourceManager.GetString("__SYS_0631", resourceCulture);
            }
        }
        
        public static string __SYS_0632 {
            get {
                return ResourceManager.GetString("__SYS_0632", resourceCulture);
            }
        }
        
        public static string __SYS_0633 {
            get {
                return ResourceManager.GetString("__SYS_0633", resourceCulture);
            }
        }
        
        public static string __SYS_0634 {
            get {
                return ResourceManager.GetString("__SYS_0634", resourceCulture);
            }
        }
        
        public static string __SYS_0635 {
            get {
                return ResourceManager.GetString("__SYS_0635", resourceCulture);
            }
        }
        
        public static string __SYS_0636 {
            get {
                return ResourceManager.GetString("__SYS_0636", resourceCulture);
            }
        }
        
        public static string __SYS_0637 {
            get {
                return ResourceManager.GetString("__SYS_0637", resourceCulture);
            }
        }
        
        public static string __SYS_0638 {
            get {
                return ResourceManager.GetString("__SYS_0638", resourceCulture);
            }
        }
        
        public static string __SYS_0639 {
            get {
                return ResourceManager.GetString("__SYS_0639", resourceCulture);
            }
        }
        
        public static string __SYS_0640 {
            get {
                return ResourceManager.GetString("__SYS_0640", resourceCulture);
            }
        }
        
        public static string __SYS_0641 {
            get {
                return ResourceManager.GetString("__SYS_0641", resourceCulture);
            }
        }
        
        public static string __SYS_0642 {
            get {
                return ResourceManager.GetString("__SYS_0642", resourceCulture);
            }
        }
        
        public static string __SYS_0643 {
            get {
                return ResourceManager.GetString("__SYS_0643", resourceCulture);
            }
        }
        
        public static string __SYS_0644 {
            get {
                return ResourceManager.GetString("__SYS_0644", resourceCulture);
            }
        }
        
        public static string __SYS_0645 {
            get {
                return ResourceManager.GetString("__SYS_0645", resourceCulture);
            }
        }
        
        public static string __SYS_0646 {
            get {
                return ResourceManager.GetString("__SYS_0646", resourceCulture);
            }
        }
        
        public static string __SYS_0647 {
            get {
                return ResourceManager.GetString("__SYS_0647", resourceCulture);
            }
        }
        
        public static string __SYS_0648 {
            get {
                return ResourceManager.GetString("__SYS_0648", resourceCulture);
            }
        }
        
        public static string __SYS_0649 {
            get {
                return ResourceManager.GetString("__SYS_0649", resourceCulture);
            }
        }
        
        public static string __SYS_0650 {
            get {
                return ResourceManager.GetString("__SYS_0650", resourceCulture);
            }
        }
        
        public static string __SYS_0651 {
            get {
                return ResourceManager.GetString("__SYS_0651", resourceCulture);
            }
        }
        
        public static string __SYS_0652 {
            get {
                return ResourceManager.GetString("__SYS_0652", resourceCulture);
            }
        }
        
        public static string __SYS_0653 {
            get {
                return ResourceManager.GetString("__SYS_0653", resourceCulture);
            }
        }
        
        public static string __SYS_0654 {
            get {
                return ResourceManager.GetString("__SYS_0654", resourceCulture);
            }
        }
        
        public static string __SYS_0655 {
            get {
                return ResourceManager.GetString("__SYS_0655", resourceCulture);
            }
        }
        
        public static string __SYS_0656 {
            get {
                return ResourceManager.GetString("__SYS_0656", resourceCulture);
            }
        }
        
        public static string __SYS_0657 {
            get {
                return ResourceManager.GetString("__SYS_0657", resourceCulture);
            }
        }
        
        public static string __SYS_0658 {
            get {
                return ResourceManager.GetString("__SYS_0658", resourceCulture);
            }
        }
        
        public static string __SYS_0659 {
            get {
                return ResourceManager.GetString("__SYS_0659", resourceCulture);
            }
        }
        
        public static string __SYS_0660 {
            get {
                return ResourceManager.GetString("__SYS_0660", resourceCulture);
            }
        }
        
        public static string __SYS_0661 {
            get {
                return ResourceManager.GetString("__SYS_0661", resourceCulture);
            }
        }
        
        public static string __SYS_0662 {
            get {
                return ResourceManager.GetString("__SYS_0662", resourceCulture);
            }
        }
        
        public static string __SYS_0663 {
            get {
                return ResourceManager.GetString("__SYS_0663", resourceCulture);
            }
        }
        
        public static string __SYS_0664 {
            get {
                return ResourceManager.GetString("__SYS_0664", resourceCulture);
            }
        }
        
        public static string __SYS_0665 {
            get {
                return ResourceManager.GetString("__SYS_0665", resourceCulture);
            }
        }
        
        public static string __SYS_0666 {
            get {
                return ResourceManager.GetString("__SYS_0666", resourceCulture);
            }
        }
        
        public static string __SYS_0667 {
            get {
                return ResourceManager.GetString("__SYS_0667", resourceCulture);
            }
        }
        
        public static string __SYS_0668 {
            get {
                return ResourceManager.GetString("__SYS_0668", resourceCulture);
            }
        }
        
        public static string __SYS_0669 {
            get {
                return ResourceManager.GetString("__SYS_0669", resourceCulture);
            }
        }
        
        public static string __SYS_0670 {
            get {
                return ResourceManager.GetString("__SYS_0670", resourceCulture);
            }
        }
        
        public static string __SYS_0671 {
            get {
                return ResourceManager.GetString("__SYS_0671", resourceCulture);
            }
        }
        
        public static string __SYS_0672 {
            get {
                return ResourceManager.GetString("__SYS_0672", resourceCulture);
            }
        }
        
        public static string __SYS_0673 {
            get {
                return ResourceManager.GetString("__SYS_0673", resourceCulture);
            }
        }
        
        public static string __SYS_0674 {
            get {
                return ResourceManager.GetString("__SYS_0674", resourceCulture);
            }
        }
        
        public static string __SYS_0675 {
            get {
                return ResourceManager.GetString("__SYS_0675", resourceCulture);
            }
        }
        
        public static string __SYS_0676 {
            get {
                return ResourceManager.GetString("__SYS_0676", resourceCulture);
            }
        }
        
        public static string __SYS_0677 {
            get {
                return ResourceManager.GetString("__SYS_0677", resourceCulture);
            }
        }
        
        public static string __SYS_0678 {
            get {
                return ResourceManager.GetString("__SYS_0678", resourceCulture);
            }
        }
        
        public static string __SYS_0679 {
            get {
                return ResourceManager.GetString("__SYS_0679", resourceCulture);
            }
        }
        
        public static string __SYS_0680 {
            get {
                return ResourceManager.GetString("__SYS_0680", resourceCulture);
            }
        }
        
        public static string __SYS_0681 {
            get {
                return ResourceManager.GetString("__SYS_0681", resourceCulture);
            }
        }
        
        public static string __SYS_0682 {
            get {
                return ResourceManager.GetString("__SYS_0682", resourceCulture);
            }
        }
        
        public static string __SYS_0683 {
            get {
                return ResourceManager.GetString("__SYS_0683", resourceCulture);
            }
        }
        
        public static string __SYS_0684 {
            get {
                return ResourceManager.GetString("__SYS_0684", resourceCulture);
            }
        }
        
        public static string __SYS_0685 {
            get {
                return ResourceManager.GetString("__SYS_0685", resourceCulture);
            }
        }
        
        public static string __SYS_0686 {
            get {
                return ResourceManager.GetString("__SYS_0686", resourceCulture);
            }
        }
        
        public static string __SYS_0687 {
            get {
                return ResourceManager.GetString("__SYS_0687", resourceCulture);
            }
        }
        
        public static string __SYS_0688 {
            get {
                return ResourceManager.GetString("__SYS_0688", resourceCulture);
            }
        }
        
        public static string __SYS_0689 {
            get {
                return ResourceManager.GetString("__SYS_0689", resourceCulture);
            }
        }
        
        public static string __SYS_0690 {
            get {
                return ResourceManager.GetString("__SYS_0690", resourceCulture);
            }
        }
        
        public static string __SYS_0691 {
            get {
                return ResourceManager.GetString("__SYS_0691", resourceCulture);
            }
        }
        
        public static string __SYS_0692 {
            get {
                return ResourceManager.GetString("__SYS_0692", resourceCulture);
            }
        }
        
        public static string __SYS_0693 {
            get {
                return ResourceManager.GetString("__SYS_0693", resourceCulture);
            }
        }
        
        public static string __SYS_0694 {
            get {
                return ResourceManager.GetString("__SYS_0694", resourceCulture);
            }
        }
        
        public static string __SYS_0695 {
            get {
                return ResourceManager.GetString("__SYS_0695", resourceCulture);
            }
        }
        
        public static string __SYS_0696 {
            get {
                return ResourceManager.GetString("__SYS_0696", resourceCulture);
            }
        }
        
        public static string __SYS_0697 {
            get {
                return ResourceManager.GetString("__SYS_0697", resourceCulture);
            }
        }
        
        public static string __SYS_0698 {
            get {
                return ResourceManager.GetString("__SYS_0698", resourceCulture);
            }
        }
        
        public static string __SYS_0699 {
            get {
                return ResourceManager.GetString("__SYS_0699", resourceCulture);
            }
        }
        
        public static string __SYS_0700 {
            get {
                return ResourceManager.GetString("__SYS_0700", resourceCulture);
            }
        }
        
        public static string __SYS_0701 {
            get {
                return ResourceManager.GetString("__SYS_0701", resourceCulture);
            }
        }
        
        public static string __SYS_0702 {
            get {
                return ResourceManager.GetString("__SYS_0702", resourceCulture);
            }
        }
        
        public static string __SYS_0703 {
            get {
                return ResourceManager.GetString("__SYS_0703", resourceCulture);
            }
        }
        
        public static string __SYS_0704 {
            get {
                return ResourceManager.GetString("__SYS_0704", resourceCulture);
            }
        }
        
        public static string __SYS_0705 {
            get {
                return ResourceManager.GetString("__SYS_0705", resourceCulture);
            }
        }
        
        public static string __SYS_0706 {
            get {
                return ResourceManager.GetString("__SYS_0706", resourceCulture);
            }
        }
        
        public static string __SYS_0707 {
            get {
                return ResourceManager.GetString("__SYS_0707", resourceCulture);
            }
        }
        
        public static string __SYS_0708 {
            get {
                return ResourceManager.GetString("__SYS_0708", resourceCulture);
            }
        }
        
        public static string __SYS_0709 {
            get {
                return ResourceManager.GetString("__SYS_0709", resourceCulture);
            }
        }
        
        public static string __SYS_0710 {
            get {
                return ResourceManager.GetString("__SYS_0710", resourceCulture);
            }
        }
        
        public static string __SYS_0711 {
            get {
                return ResourceManager.GetString("__SYS_0711", resourceCulture);
            }
        }
        
        public static string __SYS_0712 {
            get {
                return ResourceManager.GetString("__SYS_0712", resourceCulture);
            }
        }
        
        public static string __SYS_0713 {
            get {
                return ResourceManager.GetString("__SYS_0713", resourceCulture);
            }
        }
        
        public static string __SYS_0714 {
            get {
                return ResourceManager.GetString("__SYS_0714", resourceCulture);
            }
        }
        
        public static string __SYS_0715 {
            get {
                return ResourceManager.GetString("__SYS_0715", resourceCulture);
            }
        }
        
        public static string __SYS_0716 {
            get {
                return ResourceManager.GetString("__SYS_0716", resourceCulture);
            }
        }
        
        public static string __SYS_0717 {
            get {
                return ResourceManager.GetString("__SYS_0717", resourceCulture);
            }
        }
        
        public static string __SYS_0718 {
            get {
                return ResourceManager.GetString("__SYS_0718", resourceCulture);
            }
        }
        
        public static string __SYS_0719 {
            get {
                return ResourceManager.GetString("__SYS_0719", resourceCulture);
            }
        }
        
        public static string __SYS_0720 {
            get {
                return ResourceManager.GetString("__SYS_0720", resourceCulture);
            }
        }
        
        public static string __SYS_0721 {
            get {
                return ResourceManager.GetString("__SYS_0721", resourceCulture);
            }
        }
        
        public static string __SYS_0722 {
            get {
                return ResourceManager.GetString("__SYS_0722", resourceCulture);
            }
        }
        
        public static string __SYS_0723 {
            get {
                return ResourceManager.GetString("__SYS_0723", resourceCulture);
            }
        }
        
        public static string __SYS_0724 {
            get {
                return ResourceManager.GetString("__SYS_0724", resourceCulture);
            }
        }
        
        public static string __SYS_0725 {
            get {
                return ResourceManager.GetString("__SYS_0725", resourceCulture);
            }
        }
        
        public static string __SYS_0726 {
            get {
                return ResourceManager.GetString("__SYS_0726", resourceCulture);
            }
        }
        
        public static string __SYS_0727 {
            get {
                return ResourceManager.GetString("__SYS_0727", resourceCulture);
            }
        }
        
        public static string __SYS_0728 {
            get {
                return ResourceManager.GetString("__SYS_0728", resourceCulture);
            }
        }
        
        public static string __SYS_0729 {
            get {
                return ResourceManager.GetString("__SYS_0729", resourceCulture);
            }
        }
        
        public static string __SYS_0730 {
            get {
                return ResourceManager.GetString("__SYS_0730", resourceCulture);
            }
        }
        
        public static string __SYS_0731 {
            get {
                return ResourceManager.GetString("__SYS_0731", resourceCulture);
            }
        }
        
        public static string __SYS_0732 {
            get {
                return ResourceManager.GetString("__SYS_0732", resourceCulture);
            }
        }
        
        public static string __SYS_0733 {
            get {
                return ResourceManager.GetString("__SYS_0733", resourceCulture);
            }
        }
        
        public static string __SYS_0734 {
            get {
                return ResourceManager.GetString("__SYS_0734", resourceCulture);
            }
        }
        
        public static string __SYS_0735 {
            get {
                return ResourceManager.GetString("__SYS_0735", resourceCulture);
            }
        }
        
        public static string __SYS_0736 {
            get {
                return ResourceManager.GetString("__SYS_0736", resourceCulture);
            }
        }
    }
}
