using Microsoft.Xna.Framework;
using System;

public sealed partial class BoardRules
{
    /// <summary>
    /// Moves a piece onto a neighbouring cell and handles what lies there.
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    protected void ApplyPieceRules(int x, int y)
    {
        int temp_xpos1;
        int temp_xpos2;
        int temp_xpos3;
        int temp_xpos4;
        int temp_xpos5;
        int temp_xpos6;
        int temp_xpos7;
        int temp_xpos8;
        short temp_int1;

        switch (Bootstrap.ab.un(Cells.azz[x, y]))
        {

            case 24:

                int direction = Random.__n6151d8da6dedfaf1e296ad01(4);

                switch (direction)
                {


                    case 0: // Move up.

                        {
                            temp_int1 = Bootstrap.y.uh(Cells.bsu(x, y - 1));

                            switch (temp_int1)
                            {
                                case 3:
                                    {
                                        this.aap(x, y - 1, (short)2610);

                                        Cells.azz[x, y] = 2559;

                                        Updates.baq(x, y - 1, true);

                                        break;
                                    }

                                case 19:
                                case 20:
                                    {
                                        temp_xpos2 = Owners.bsw(x, y - 1);

                                        if (this.aao(temp_xpos2))
                                        {
                                            Cells.azz[x, y] = 2593;
                                            this.aao(3, x, y);
                                        }
                                        else
                                        {
                                            if ((Cells.bsu(x, y - 1) == 0) || (Cells.bsu(x, y - 1) == 3468))
                                            {
                                                Cells.azz[x, y] = 2487;
                                                this.aap(x, y - 1, (short)1182);


                                                Owners.bai(x, y - 1, (short)3465);
                                                this.aao(temp_xpos2, false);
                                                this.bqc(30);
                                                Updates.baq(x, y - 1, true);
                                                StepCount = 0;
                                            }
                                        }


                                        break;
                                    }

                                case 78:
                                    {
                                        this.aap(x, y - 1, (short)2496);
                                        Cells.azz[x, y] = 2487;
                                        Updates.baq(x, y - 1, true);

                                        break;
                                    }

                                default:
                                    {
                                        Cells.azz[x, y] = 2593;
                                        this.aao(3, x, y);
                                        break;
                                    }

                            }

                            break;
                        }


                    case 1: // Move right.

                        {
                            temp_int1 = Bootstrap.y.uh(Cells.bsu(x + 1, y));

                            switch (temp_int1)
                            {
                                case 3:
                                    {
                                        Cells.azz[x, y] = 2584;
                                        this.aao(x + 1, y, (short)2609);


                                        break;
                                    }

                                case 19:
                                case 20:
                                    {
                                        temp_xpos4 = Owners.bsw(x + 1, y);

                                        if (this.aao(temp_xpos4))
                                        {
                                            Cells.azz[x, y] = 2593;
                                            this.aao(3, x, y);

                                        }
                                        else
                                        {
                                            if ((Cells.bsu(x + 1, y) == 0) || (Cells.bsu(x + 1, y) == 3468))
                                            {
                                                Cells.azz[x, y] = 2550;
                                                this.aao(x + 1, y, (short)1181);
                                                Owners.bai(x + 1, y, (short)3465);

                                                this.aao(temp_xpos4, false);
                                                this.bqc(30);

                                                StepCount = 0;

                                            }
                                        }


                                        break;
                                    }

                                case 78:
                                    {
                                        Cells.azz[x, y] = 2550;
                                        this.aao(x + 1, y, (short)2540);

                                        break;
                                    }

                                default:
                                    {
                                        Cells.azz[x, y] = 2593;
                                        this.aao(3, x, y);
                                        break;
                                    }

                            }

                            break;
                        }


                    case 2: // Move down.

                        temp_int1 = Bootstrap.y.uh(Cells.bsu(x, y + 1));

                        switch (temp_int1)
                        {
                            case 78:
                                {
                                    Cells.azz[x, y] = 2514;
                                    this.aao(x, y + 1, (short)2504);
                                    Updates.baq(x, y + 1, true);

                                    break;
                                }


                            case 3:
                                {
                                    Cells.azz[x, y] = 2568;
                                    this.aao(x, y + 1, (short)2609);
                                    Updates.baq(x, y + 1, true);

                                    break;
                                }

                            case 79:
                                {
                                    Cells.azz[x, y] = 2514;
                                    this.aao(22, x, y);

                                    break;
                                }

                            case 19:
                            case 20:
                                {
                                    temp_xpos3 = Owners.bsw(x, y + 1);

                                    if (this.aao(temp_xpos3))
                                    {
                                        Cells.azz[x, y] = 2593;
                                        this.aao(3, x, y);
                                    }
                                    else
                                    {
                                        if ((Cells.bsu(x, y + 1) == 0) || (Cells.bsu(x, y + 1) == 3468))
                                        {
                                            Cells.azz[x, y] = 2514;
                                            this.aao(x, y + 1, (short)1181);
                                            Owners.bai(x, y + 1, (short)3465);
                                            this.aao(temp_xpos3, false);
                                            this.bqc(30);
                                            Updates.baq(x, y + 1, true);

                                            StepCount = 0;
                                        }
                                    }


                                    break;
                                }

                            default:
                                {
                                    Cells.azz[x, y] = 2593;
                                    this.aao(3, x, y);
                                    break;
                                }

                        }

                        break;

                    case 3: // Move left.

                        {
                            temp_int1 = Bootstrap.y.uh(Cells.bsu(x - 1, y));

                            switch (temp_int1)
                            {
                                case 3:
                                    Cells.azz[x, y] = 2577;
                                    this.aap(x - 1, y, (short)2610);
                                    Updates.baq(x - 1, y, true);
                                    break;

                                case 19:
                                case 20:
                                    {
                                        temp_xpos1 = Owners.bsw(x - 1, y);

                                        if (this.aao(temp_xpos1))
                                        {
                                            Cells.azz[x, y] = 2593;
                                            this.aao(3, x, y);
                                        }
                                        else
                                        {
                                            if ((Cells.bsu(x - 1, y) == 0) || (Cells.bsu(x - 1, y) == 3468))
                                            {
                                                Cells.azz[x, y] = 2523;
                                                this.aap(x - 1, y, (short)1182);
                                                Owners.bai(x - 1, y, (short)3465);
                                                this.aao(temp_xpos1, false);
                                                this.bqc(30);
                                                Updates.baq(x - 1, y, true);

                                                StepCount = 0;
                                            }
                                        }

                                        break;
                                    }

                                case 78:
                                    {
                                        Cells.azz[x, y] = 2523;
                                        this.aap(x - 1, y, (short)2532);
                                        Updates.baq(x - 1, y, true);

                                        break;
                                    }

                                default:
                                    {
                                        Cells.azz[x, y] = 2593;
                                        this.aao(3, x, y);
                                        break;
                                    }

                            }

                            break;
                        }

                };

                break;

            case 25:
                {
                    temp_int1 = Bootstrap.y.uh(Cells.bsu(x, y - 1));

                    switch (temp_int1)
                    {
                        case 3:
                            this.aap(x, y - 1, (short)2610);
                            Cells.azz[x, y] = 2559;
                            Updates.baq(x, y - 1, true);

                            break;

                        case 19:
                        case 20:
                            {
                                temp_xpos5 = Owners.bsw(x, y - 1);

                                if (this.aao(temp_xpos5))
                                {
                                    Cells.azz[x, y] = 2593;
                                    this.aao(3, x, y);
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2487;
                                    this.aap(x, y - 1, (short)1182);
                                    Owners.bai(x, y - 1, (short)3465);
                                    this.aao(temp_xpos5, false);
                                    this.bqc(30);
                                    Updates.baq(x, y - 1, true);

                                    StepCount = 0;
                                }

                                break;
                            }

                        case 78:
                            this.aap(x, y - 1, (short)2496);
                            Cells.azz[x, y] = 2487;
                            Updates.baq(x, y - 1, true);

                            break;


                        default:
                            Cells.azz[x, y] = 2593;
                            this.aao(3, x, y);
                            break;

                    }

                    break;
                }

            case 26:
                {
                    temp_int1 = Bootstrap.y.uh(Cells.bsu(x + 1, y));

                    switch (temp_int1)
                    {
                        case 3:
                            {
                                Cells.azz[x, y] = 2584;
                                this.aao(x + 1, y, (short)2609);


                                break;
                            }

                        case 19:
                        case 20:
                            temp_xpos6 = Owners.bsw(x + 1, y);

                            if (this.aao(temp_xpos6))
                            {
                                Cells.azz[x, y] = 2593;
                                this.aao(3, x, y);
                            }
                            else
                            {
                                Cells.azz[x, y] = 2550;
                                this.aao(x + 1, y, (short)1181);
                                Owners.bai(x + 1, y, (short)3465);

                                this.aao(temp_xpos6, false);
                                this.bqc(30);

                                StepCount = 0;
                            }

                            break;

                        case 78:
                            Cells.azz[x, y] = 2550;
                            this.aao(x + 1, y, (short)2540);

                            break;


                        default:
                            Cells.azz[x, y] = 2593;
                            this.aao(3, x, y);
                            break;

                    }

                    break;

                }

            case 27:

                switch (Bootstrap.y.uh(Cells.bsu(x, y + 1)))
                {

                    case 78:
                        {
                            Cells.azz[x, y] = 2514;
                            this.aao(x, y + 1, (short)2504);
                            Updates.baq(x, y + 1, true);

                            break;
                        }


                    case 3:
                        {
                            Cells.azz[x, y] = 2568;
                            this.aao(x, y + 1, (short)2609);
                            Updates.baq(x, y + 1, true);

                            break;
                        }

                    case 79:
                        {
                            Cells.azz[x, y] = 2514;
                            this.aao(22, x, y);

                            break;
                        }

                    case 19:
                    case 20:
                        temp_xpos7 = Owners.bsw(x, y + 1);

                        if (this.aao(temp_xpos7))
                        {
                            Cells.azz[x, y] = 2593;
                            this.aao(3, x, y);

                        }
                        else
                        {
                            Cells.azz[x, y] = 2514;
                            this.aao(x, y + 1, (short)1181);
                            Owners.bai(x, y + 1, (short)3465);
                            this.aao(temp_xpos7, false);
                            this.bqc(30);
                            Updates.baq(x, y + 1, true);

                            StepCount = 0;
                        }


                        break;

                    default:
                        Cells.azz[x, y] = 2593;
                        this.aao(3, x, y);
                        break;

                }

                break;

            case 28:
                {
                    temp_int1 = Bootstrap.y.uh(Cells.bsu(x - 1, y));

                    switch (temp_int1)
                    {
                        case 3:
                            Cells.azz[x, y] = 2577;
                            this.aap(x - 1, y, (short)2610);
                            Updates.baq(x - 1, y, true);

                            break;

                        case 19:
                        case 20:
                            temp_xpos8 = Owners.bsw(x - 1, y);

                            if (this.aao(temp_xpos8))
                            {
                                Cells.azz[x, y] = 2593;
                                this.aao(3, x, y);
                            }
                            else
                            {
                                Cells.azz[x, y] = 2523;
                                this.aap(x - 1, y, (short)1182);
                                Owners.bai(x - 1, y, (short)3465);
                                this.aao(temp_xpos8, false);
                                this.bqc(30);
                                Updates.baq(x - 1, y, true);

                                StepCount = 0;
                            }

                            break;

                        case 78:
                            Cells.azz[x, y] = 2523;
                            this.aap(x - 1, y, (short)2532);
                            Updates.baq(x - 1, y, true);

                            break;

                        default:
                            Cells.azz[x, y] = 2593;
                            this.aao(3, x, y);
                            break;

                    }



                    break;
                }

        }


    }


    /// <summary>
    /// Moves a travelling piece one cell and refreshes the cell afterwards.
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    protected void ApplyMoveRules(int x, int y)
    {
        short tileType = Bootstrap.ab.un(Cells.azz[x, y]);
        switch (tileType)
        {
            case 72:
                int direction = Random.__n6151d8da6dedfaf1e296ad01(4);
                switch (direction)
                {

                    case 0: // Move up.

                        short upType = Bootstrap.y.uh(Cells.bsu(x, y - 1));

                        switch (upType)
                        {
                            case 2:
                            case 3:
                            case 5:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 30:
                            case 31:
                            case 37:
                            case 38:
                            case 62:
                            case 75:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 71)
                                {
                                    this.aao(x, y - 1, x, y, false);
                                    Cells.azz[x, y] = 2916;
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2950;
                                }

                                break;


                            case 78:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                                {
                                    this.aap(x, y - 1, (short)2797);
                                    Cells.azz[x, y] = 2780;
                                }
                                else
                                {
                                    this.aap(x, y - 1, (short)2636);
                                    Cells.azz[x, y] = 2619;
                                };


                                Owners.bai(x, y - 1, Owners.bsw(x, y));
                                Updates.baq(x, y - 1, true);

                                break;


                            default:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                                {
                                    Cells.azz[x, y] = 2950;
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2755;
                                }

                                break;
                        }


                        break;


                    case 1: // Move right.

                        int rightType = Bootstrap.y.uh(Cells.bsu(x + 1, y));

                        switch (rightType)
                        {
                            case 2:
                            case 3:
                            case 5:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 30:
                            case 31:
                            case 37:
                            case 38:
                            case 62:
                            case 75:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 71)
                                {
                                    this.aao(x + 1, y, x, y, true);
                                    Cells.azz[x, y] = 2941;
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2950;
                                }

                                break;


                            case 78:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                                {
                                    Cells.azz[x, y] = 2899;
                                    this.aao(x + 1, y, (short)2881);
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2738;
                                    this.aao(x + 1, y, (short)2720);
                                };


                                Owners.bai(x + 1, y, Owners.bsw(x, y));

                                break;


                            default:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                                {
                                    Cells.azz[x, y] = 2950;
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2755;
                                }

                                break;
                        }


                        break;


                    case 2: // Move down.

                        int downType = Bootstrap.y.uh(Cells.bsu(x, y + 1));

                        switch (downType)
                        {
                            case 2:
                            case 3:
                            case 5:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 30:
                            case 31:
                            case 37:
                            case 38:
                            case 62:
                            case 75:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 71)
                                {
                                    this.aao(x, y + 1, x, y, true);
                                    Cells.azz[x, y] = 2925;
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2950;
                                }

                                break;


                            case 78:

                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                                {
                                    Cells.azz[x, y] = 2831;
                                    this.aao(x, y + 1, (short)2813);
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2670;
                                    this.aao(x, y + 1, (short)2652);
                                };


                                Owners.bai(x, y + 1, Owners.bsw(x, y));
                                Updates.baq(x, y + 1, true);

                                break;


                            case 79:

                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                                {
                                    Cells.azz[x, y] = 2831;
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2670;
                                };


                                break;


                            default:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                                {
                                    Cells.azz[x, y] = 2950;
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2755;
                                }

                                break;
                        }


                        break;


                    case 3: // Move left.

                        int leftType = Bootstrap.y.uh(Cells.bsu(x - 1, y));

                        switch (leftType)
                        {
                            case 2:
                            case 3:
                            case 5:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                            case 30:
                            case 31:
                            case 37:
                            case 38:
                            case 62:
                            case 75:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 71)
                                {
                                    this.aao(x - 1, y, x, y, false);
                                    Cells.azz[x, y] = 2934;
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2950;
                                }

                                break;


                            case 78:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                                {
                                    Cells.azz[x, y] = 2848;
                                    this.aap(x - 1, y, (short)2865);
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2687;
                                    this.aap(x - 1, y, (short)2704);
                                };


                                Owners.bai(x - 1, y, Owners.bsw(x, y));
                                Updates.baq(x - 1, y, true);

                                break;


                            default:


                                if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                                {
                                    Cells.azz[x, y] = 2950;
                                }
                                else
                                {
                                    Cells.azz[x, y] = 2755;
                                }

                                break;
                        }


                        break;
                }


                break;


            case 73:

                {
                    int upType = Bootstrap.y.uh(Cells.bsu(x, y - 1));

                    switch (upType)
                    {
                        case 2:
                        case 3:
                        case 5:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 30:
                        case 31:
                        case 37:
                        case 38:
                        case 62:
                        case 75:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 71)
                            {
                                this.aao(x, y - 1, x, y, false);
                                Cells.azz[x, y] = 2916;
                            }
                            else
                            {
                                Cells.azz[x, y] = 2950;
                            }

                            break;


                        case 78:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                            {
                                this.aap(x, y - 1, (short)2797);
                                Cells.azz[x, y] = 2780;
                            }
                            else
                            {
                                this.aap(x, y - 1, (short)2636);
                                Cells.azz[x, y] = 2619;
                            };


                            Owners.bai(x, y - 1, Owners.bsw(x, y));
                            Updates.baq(x, y - 1, true);

                            break;


                        default:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                            {
                                Cells.azz[x, y] = 2950;
                            }
                            else
                            {
                                Cells.azz[x, y] = 2755;
                            }

                            break;
                    }


                    break;
                }


            case 74:

                {
                    int rightType = Bootstrap.y.uh(Cells.bsu(x + 1, y));

                    switch (rightType)
                    {
                        case 2:
                        case 3:
                        case 5:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 30:
                        case 31:
                        case 37:
                        case 38:
                        case 62:
                        case 75:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 71)
                            {
                                this.aao(x + 1, y, x, y, true);
                                Cells.azz[x, y] = 2941;
                            }
                            else
                            {
                                Cells.azz[x, y] = 2950;
                            }

                            break;


                        case 78:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                            {
                                Cells.azz[x, y] = 2899;
                                this.aao(x + 1, y, (short)2881);
                            }
                            else
                            {
                                Cells.azz[x, y] = 2738;
                                this.aao(x + 1, y, (short)2720);
                            };


                            Owners.bai(x + 1, y, Owners.bsw(x, y));

                            break;


                        default:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                            {
                                Cells.azz[x, y] = 2950;
                            }
                            else
                            {
                                Cells.azz[x, y] = 2755;
                            }

                            break;
                    }


                    break;
                }


            case 75:

                {
                    int downType = Bootstrap.y.uh(Cells.bsu(x, y + 1));

                    switch (downType)
                    {
                        case 2:
                        case 3:
                        case 5:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 30:
                        case 31:
                        case 37:
                        case 38:
                        case 62:
                        case 75:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 71)
                            {
                                this.aao(x, y + 1, x, y, true);
                                Cells.azz[x, y] = 2925;
                            }
                            else
                            {
                                Cells.azz[x, y] = 2950;
                            }

                            break;


                        case 78:

                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                            {
                                Cells.azz[x, y] = 2831;
                                this.aao(x, y + 1, (short)2813);
                            }
                            else
                            {
                                Cells.azz[x, y] = 2670;
                                this.aao(x, y + 1, (short)2652);
                            };


                            Owners.bai(x, y + 1, Owners.bsw(x, y));
                            Updates.baq(x, y + 1, true);

                            break;


                        case 79:

                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                            {
                                Cells.azz[x, y] = 2831;
                            }
                            else
                            {
                                Cells.azz[x, y] = 2670;
                            };


                            break;


                        default:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                            {
                                Cells.azz[x, y] = 2950;
                            }
                            else
                            {
                                Cells.azz[x, y] = 2755;
                            }

                            break;
                    }


                    break;
                }


            case 76:

                {
                    int leftType = Bootstrap.y.uh(Cells.bsu(x - 1, y));

                    switch (leftType)
                    {
                        case 2:
                        case 3:
                        case 5:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                        case 12:
                        case 30:
                        case 31:
                        case 37:
                        case 38:
                        case 62:
                        case 75:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 71)
                            {
                                this.aao(x - 1, y, x, y, false);
                                Cells.azz[x, y] = 2934;
                            }
                            else
                            {
                                Cells.azz[x, y] = 2950;
                            }

                            break;


                        case 78:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                            {
                                Cells.azz[x, y] = 2848;
                                this.aap(x - 1, y, (short)2865);
                            }
                            else
                            {
                                Cells.azz[x, y] = 2687;
                                this.aap(x - 1, y, (short)2704);
                            };


                            Owners.bai(x - 1, y, Owners.bsw(x, y));
                            Updates.baq(x - 1, y, true);

                            break;


                        default:


                            if (Bootstrap.y.uh(Cells.azz[x, y]) == 72)
                            {
                                Cells.azz[x, y] = 2950;
                            }
                            else
                            {
                                Cells.azz[x, y] = 2755;
                            }

                            break;
                    }


                    break;
                }

        };

        this.aao(36, x, y);
    }


    /// <summary>
    /// Advances the animation frame of a cell while active, looping within its range.
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    protected void AdvanceCounter(int x, int y)
    {
        if (IsActive)
        {

            if (Cells.azz[x, y] == 1557)
            {
                Cells.azz[x, y] = 1550;
            }
            else if (Cells.azz[x, y] == 1565)
            {
                Cells.azz[x, y] = 1558;
            }
            else
            {
                Cells.azz[x, y]++;
            }

            aao(10, x, y);
        }
    }
}
