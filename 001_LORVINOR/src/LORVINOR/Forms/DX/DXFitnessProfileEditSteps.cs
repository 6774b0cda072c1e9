namespace LORVINOR.Forms.DX;

// The fitness profile edit's obstacle, equipment and lifestyle screens: nothing opens them yet, so they
// hold no data.

public class DXFitnessObstacleFrequencyViewModel : ViewModelBase
{
}

public class DXFitnessEquipmentViewModel : ViewModelBase
{
}

public class DXFitnessEditEquipmentViewModel : ViewModelBase
{
}

public class DXFitnessLifestyleViewModel : ViewModelBase
{
}

public class DXFitnessEditLifestyleViewModel : ViewModelBase
{
}
