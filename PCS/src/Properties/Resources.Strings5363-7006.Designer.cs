namespace PCS.Properties {
    internal partial class Resources {
        internal static string IDS_5363 {
            get {
                return ResourceManager.GetString("IDS_5363", resourceCulture);
            }
        }
        internal static string IDS_5364 {
            get {
                return ResourceManager.GetString("IDS_5364", resourceCulture);
            }
        }
        internal static string IDS_5365 {
            get {
                return ResourceManager.GetString("IDS_5365", resourceCulture);
            }
        }
        internal static string IDS_5366 {
            get {
                return ResourceManager.GetString("IDS_5366", resourceCulture);
            }
        }
        internal static string IDS_5367 {
            get {
                return ResourceManager.GetString("IDS_5367", resourceCulture);
            }
        }
        internal static string IDS_5368 {
            get {
                return ResourceManager.GetString("IDS_5368", resourceCulture);
            }
        }
        internal static string IDS_5369 {
            get {
                return ResourceManager.GetString("IDS_5369", resourceCulture);
            }
        }
        internal static string IDS_5370 {
            get {
                return ResourceManager.GetString("IDS_5370", resourceCulture);
            }
        }
        internal static string IDS_5371 {
            get {
                return ResourceManager.GetString("IDS_5371", resourceCulture);
            }
        }
        internal static string IDS_5372 {
            get {
                return ResourceManager.GetString("IDS_5372", resourceCulture);
            }
        }
        internal static string IDS_5373 {
            get {
                return ResourceManager.GetString("IDS_5373", resourceCulture);
            }
        }
        internal static string IDS_5374 {
            get {
                return ResourceManager.GetString("IDS_5374", resourceCulture);
            }
        }
        internal static string IDS_5375 {
            get {
                return ResourceManager.GetString("IDS_5375", resourceCulture);
            }
        }
        internal static string IDS_5376 {
            get {
                return ResourceManager.GetString("IDS_5376", resourceCulture);
            }
        }
        internal static string IDS_5377 {
            get {
                return ResourceManager.GetString("IDS_5377", resourceCulture);
            }
        }
        internal static string IDS_5378 {
            get {
                return ResourceManager.GetString("IDS_5378", resourceCulture);
            }
        }
        internal static string IDS_5379 {
            get {
                return ResourceManager.GetString("IDS_5379", resourceCulture);
            }
        }
        internal static string IDS_5380 {
            get {
                return ResourceManager.GetString("IDS_5380", resourceCulture);
            }
        }
        internal static string IDS_5381 {
            get {
                return ResourceManager.GetString("IDS_5381", resourceCulture);
            }
        }
        internal static string IDS_5382 {
            get {
                return ResourceManager.GetString("IDS_5382", resourceCulture);
            }
        }
        internal static string IDS_5383 {
            get {
                return ResourceManager.GetString("IDS_5383", resourceCulture);
            }
        }
        internal static string IDS_5384 {
            get {
                return ResourceManager.GetString("IDS_5384", resourceCulture);
            }
        }
        internal static string IDS_5385 {
            get {
                return ResourceManager.GetString("IDS_5385", resourceCulture);
            }
        }
        internal static string IDS_5386 {
            get {
                return ResourceManager.GetString("IDS_5386", resourceCulture);
            }
        }
        internal static string IDS_5387 {
            get {
                return ResourceManager.GetString("IDS_5387", resourceCulture);
            }
        }
        internal static string IDS_5388 {
            get {
                return ResourceManager.GetString("IDS_5388", resourceCulture);
            }
        }
        internal static string IDS_5389 {
            get {
                return ResourceManager.GetString("IDS_5389", resourceCulture);
            }
        }
        internal static string IDS_5390 {
            get {
                return ResourceManager.GetString("IDS_5390", resourceCulture);
            }
        }
        internal static string IDS_5391 {
            get {
                return ResourceManager.GetString("IDS_5391", resourceCulture);
            }
        }
        internal static string IDS_5392 {
            get {
                return ResourceManager.GetString("IDS_5392", resourceCulture);
            }
        }
        internal static string IDS_5393 {
            get {
                return ResourceManager.GetString("IDS_5393", resourceCulture);
            }
        }
        internal static string IDS_5394 {
            get {
                return ResourceManager.GetString("IDS_5394", resourceCulture);
            }
        }
        internal static string IDS_5395 {
            get {
                return ResourceManager.GetString("IDS_5395", resourceCulture);
            }
        }
        internal static string IDS_5396 {
            get {
                return ResourceManager.GetString("IDS_5396", resourceCulture);
            }
        }
        internal static string IDS_5397 {
            get {
                return ResourceManager.GetString("IDS_5397", resourceCulture);
            }
        }
        internal static string IDS_5398 {
            get {
                return ResourceManager.GetString("IDS_5398", resourceCulture);
            }
        }
        internal static string IDS_5399 {
            get {
                return ResourceManager.GetString("IDS_5399", resourceCulture);
            }
        }
        internal static string IDS_5400 {
            get {
                return ResourceManager.GetString("IDS_5400", resourceCulture);
            }
        }
        internal static string IDS_5401 {
            get {
                return ResourceManager.GetString("IDS_5401", resourceCulture);
            }
        }
        internal static string IDS_5402 {
            get {
                return ResourceManager.GetString("IDS_5402", resourceCulture);
            }
        }
        internal static string IDS_5403 {
            get {
                return ResourceManager.GetString("IDS_5403", resourceCulture);
            }
        }
        internal static string IDS_5404 {
            get {
                return ResourceManager.GetString("IDS_5404", resourceCulture);
            }
        }
        internal static string IDS_5405 {
            get {
                return ResourceManager.GetString("IDS_5405", resourceCulture);
            }
        }
        internal static string IDS_5406 {
            get {
                return ResourceManager.GetString("IDS_5406", resourceCulture);
            }
        }
        internal static string IDS_5407 {
            get {
                return ResourceManager.GetString("IDS_5407", resourceCulture);
            }
        }
        internal static string IDS_5408 {
            get {
                return ResourceManager.GetString("IDS_5408", resourceCulture);
            }
        }
        internal static string IDS_5409 {
            get {
                return ResourceManager.GetString("IDS_5409", resourceCulture);
            }
        }
        internal static string IDS_5410 {
            get {
                return ResourceManager.GetString("IDS_5410", resourceCulture);
            }
        }
        internal static string IDS_5411 {
            get {
                return ResourceManager.GetString("IDS_5411", resourceCulture);
            }
        }
        internal static string IDS_5412 {
            get {
                return ResourceManager.GetString("IDS_5412", resourceCulture);
            }
        }
        internal static string IDS_5413 {
            get {
                return ResourceManager.GetString("IDS_5413", resourceCulture);
            }
        }
        internal static string IDS_5414 {
            get {
                return ResourceManager.GetString("IDS_5414", resourceCulture);
            }
        }
        internal static string IDS_5415 {
            get {
                return ResourceManager.GetString("IDS_5415", resourceCulture);
            }
        }
        internal static string IDS_5416 {
            get {
                return ResourceManager.GetString("IDS_5416", resourceCulture);
            }
        }
        internal static string IDS_5417 {
            get {
                return ResourceManager.GetString("IDS_5417", resourceCulture);
            }
        }
        internal static string IDS_5418 {
            get {
                return ResourceManager.GetString("IDS_5418", resourceCulture);
            }
        }
        internal static string IDS_5419 {
            get {
                return ResourceManager.GetString("IDS_5419", resourceCulture);
            }
        }
        internal static string IDS_5420 {
            get {
                return ResourceManager.GetString("IDS_5420", resourceCulture);
            }
        }
        internal static string IDS_5421 {
            get {
                return ResourceManager.GetString("IDS_5421", resourceCulture);
            }
        }
        internal static string IDS_5422 {
            get {
                return ResourceManager.GetString("IDS_5422", resourceCulture);
            }
        }
        internal static string IDS_5423 {
            get {
                return ResourceManager.GetString("IDS_5423", resourceCulture);
            }
        }
        internal static string IDS_5424 {
            get {
                return ResourceManager.GetString("IDS_5424", resourceCulture);
            }
        }
        internal static string IDS_5425 {
            get {
                return ResourceManager.GetString("IDS_5425", resourceCulture);
            }
        }
        internal static string IDS_5426 {
            get {
                return ResourceManager.GetString("IDS_5426", resourceCulture);
            }
        }
        internal static string IDS_5427 {
            get {
                return ResourceManager.GetString("IDS_5427", resourceCulture);
            }
        }
        internal static string IDS_5428 {
            get {
                return ResourceManager.GetString("IDS_5428", resourceCulture);
            }
        }
        internal static string IDS_5429 {
            get {
                return ResourceManager.GetString("IDS_5429", resourceCulture);
            }
        }
        internal static string IDS_5430 {
            get {
                return ResourceManager.GetString("IDS_5430", resourceCulture);
            }
        }
        internal static string IDS_5431 {
            get {
                return ResourceManager.GetString("IDS_5431", resourceCulture);
            }
        }
        internal static string IDS_5432 {
            get {
                return ResourceManager.GetString("IDS_5432", resourceCulture);
            }
        }
        internal static string IDS_5433 {
            get {
                return ResourceManager.GetString("IDS_5433", resourceCulture);
            }
        }
        internal static string IDS_5434 {
            get {
                return ResourceManager.GetString("IDS_5434", resourceCulture);
            }
        }
        internal static string IDS_5435 {
            get {
                return ResourceManager.GetString("IDS_5435", resourceCulture);
            }
        }
        internal static string IDS_5436 {
            get {
                return ResourceManager.GetString("IDS_5436", resourceCulture);
            }
        }
        internal static string IDS_5437 {
            get {
                return ResourceManager.GetString("IDS_5437", resourceCulture);
            }
        }
        internal static string IDS_5438 {
            get {
                return ResourceManager.GetString("IDS_5438", resourceCulture);
            }
        }
        internal static string IDS_5439 {
            get {
                return ResourceManager.GetString("IDS_5439", resourceCulture);
            }
        }
        internal static string IDS_5440 {
            get {
                return ResourceManager.GetString("IDS_5440", resourceCulture);
            }
        }
        internal static string IDS_5441 {
            get {
                return ResourceManager.GetString("IDS_5441", resourceCulture);
            }
        }
        internal static string IDS_5442 {
            get {
                return ResourceManager.GetString("IDS_5442", resourceCulture);
            }
        }
        internal static string IDS_5443 {
            get {
                return ResourceManager.GetString("IDS_5443", resourceCulture);
            }
        }
        internal static string IDS_5444 {
            get {
                return ResourceManager.GetString("IDS_5444", resourceCulture);
            }
        }
        internal static string IDS_5445 {
            get {
                return ResourceManager.GetString("IDS_5445", resourceCulture);
            }
        }
        internal static string IDS_5446 {
            get {
                return ResourceManager.GetString("IDS_5446", resourceCulture);
            }
        }
        internal static string IDS_5447 {
            get {
                return ResourceManager.GetString("IDS_5447", resourceCulture);
            }
        }
        internal static string IDS_5448 {
            get {
                return ResourceManager.GetString("IDS_5448", resourceCulture);
            }
        }
        internal static string IDS_5449 {
            get {
                return ResourceManager.GetString("IDS_5449", resourceCulture);
            }
        }
        internal static string IDS_5450 {
            get {
                return ResourceManager.GetString("IDS_5450", resourceCulture);
            }
        }
        internal static string IDS_5451 {
            get {
                return ResourceManager.GetString("IDS_5451", resourceCulture);
            }
        }
        internal static string IDS_5452 {
            get {
                return ResourceManager.GetString("IDS_5452", resourceCulture);
            }
        }
        internal static string IDS_5453 {
            get {
                return ResourceManager.GetString("IDS_5453", resourceCulture);
            }
        }
        internal static string IDS_5454 {
            get {
                return ResourceManager.GetString("IDS_5454", resourceCulture);
            }
        }
        internal static string IDS_5455 {
            get {
                return ResourceManager.GetString("IDS_5455", resourceCulture);
            }
        }
        internal static string IDS_5456 {
            get {
                return ResourceManager.GetString("IDS_5456", resourceCulture);
            }
        }
        internal static string IDS_5457 {
            get {
                return ResourceManager.GetString("IDS_5457", resourceCulture);
            }
        }
        internal static string IDS_5458 {
            get {
                return ResourceManager.GetString("IDS_5458", resourceCulture);
            }
        }
        internal static string IDS_5459 {
            get {
                return ResourceManager.GetString("IDS_5459", resourceCulture);
            }
        }
        internal static string IDS_5460 {
            get {
                return ResourceManager.GetString("IDS_5460", resourceCulture);
            }
        }
        internal static string IDS_5461 {
            get {
                return ResourceManager.GetString("IDS_5461", resourceCulture);
            }
        }
        internal static string IDS_5462 {
            get {
                return ResourceManager.GetString("IDS_5462", resourceCulture);
            }
        }
        internal static string IDS_5463 {
            get {
                return ResourceManager.GetString("IDS_5463", resourceCulture);
            }
        }
        internal static string IDS_5464 {
            get {
                return ResourceManager.GetString("IDS_5464", resourceCulture);
            }
        }
        internal static string IDS_5465 {
            get {
                return ResourceManager.GetString("IDS_5465", resourceCulture);
            }
        }
        internal static string IDS_5466 {
            get {
                return ResourceManager.GetString("IDS_5466", resourceCulture);
            }
        }
        internal static string IDS_5467 {
            get {
                return ResourceManager.GetString("IDS_5467", resourceCulture);
            }
        }
        internal static string IDS_5468 {
            get {
                return ResourceManager.GetString("IDS_5468", resourceCulture);
            }
        }
        internal static string IDS_5469 {
            get {
                return ResourceManager.GetString("IDS_5469", resourceCulture);
            }
        }
        internal static string IDS_5470 {
            get {
                return ResourceManager.GetString("IDS_5470", resourceCulture);
            }
        }
        internal static string IDS_5471 {
            get {
                return ResourceManager.GetString("IDS_5471", resourceCulture);
            }
        }
        internal static string IDS_5472 {
            get {
                return ResourceManager.GetString("IDS_5472", resourceCulture);
            }
        }
        internal static string IDS_5473 {
            get {
                return ResourceManager.GetString("IDS_5473", resourceCulture);
            }
        }
        internal static string IDS_5474 {
            get {
                return ResourceManager.GetString("IDS_5474", resourceCulture);
            }
        }
        internal static string IDS_5475 {
            get {
                return ResourceManager.GetString("IDS_5475", resourceCulture);
            }
        }
        internal static string IDS_5476 {
            get {
                return ResourceManager.GetString("IDS_5476", resourceCulture);
            }
        }
        internal static string IDS_5477 {
            get {
                return ResourceManager.GetString("IDS_5477", resourceCulture);
            }
        }
        internal static string IDS_5478 {
            get {
                return ResourceManager.GetString("IDS_5478", resourceCulture);
            }
        }
        internal static string IDS_5479 {
            get {
                return ResourceManager.GetString("IDS_5479", resourceCulture);
            }
        }
        internal static string IDS_5480 {
            get {
                return ResourceManager.GetString("IDS_5480", resourceCulture);
            }
        }
        internal static string IDS_5481 {
            get {
                return ResourceManager.GetString("IDS_5481", resourceCulture);
            }
        }
        internal static string IDS_5482 {
            get {
                return ResourceManager.GetString("IDS_5482", resourceCulture);
            }
        }
        internal static string IDS_5483 {
            get {
                return ResourceManager.GetString("IDS_5483", resourceCulture);
            }
        }
        internal static string IDS_5484 {
            get {
                return ResourceManager.GetString("IDS_5484", resourceCulture);
            }
        }
        internal static string IDS_5485 {
            get {
                return ResourceManager.GetString("IDS_5485", resourceCulture);
            }
        }
        internal static string IDS_5487 {
            get {
                return ResourceManager.GetString("IDS_5487", resourceCulture);
            }
        }
        internal static string IDS_5488 {
            get {
                return ResourceManager.GetString("IDS_5488", resourceCulture);
            }
        }
        internal static string IDS_5489 {
            get {
                return ResourceManager.GetString("IDS_5489", resourceCulture);
            }
        }
        internal static string IDS_5490 {
            get {
                return ResourceManager.GetString("IDS_5490", resourceCulture);
            }
        }
        internal static string IDS_5500 {
            get {
                return ResourceManager.GetString("IDS_5500", resourceCulture);
            }
        }
        internal static string IDS_5501 {
            get {
                return ResourceManager.GetString("IDS_5501", resourceCulture);
            }
        }
        internal static string IDS_5502 {
            get {
                return ResourceManager.GetString("IDS_5502", resourceCulture);
            }
        }
        internal static string IDS_5503 {
            get {
                return ResourceManager.GetString("IDS_5503", resourceCulture);
            }
        }
        internal static string IDS_5504 {
            get {
                return ResourceManager.GetString("IDS_5504", resourceCulture);
            }
        }
        internal static string IDS_5505 {
            get {
                return ResourceManager.GetString("IDS_5505", resourceCulture);
            }
        }
        internal static string IDS_5506 {
            get {
                return ResourceManager.GetString("IDS_5506", resourceCulture);
            }
        }
        internal static string IDS_5507 {
            get {
                return ResourceManager.GetString("IDS_5507", resourceCulture);
            }
        }
        internal static string IDS_5508 {
            get {
                return ResourceManager.GetString("IDS_5508", resourceCulture);
            }
        }
        internal static string IDS_5509 {
            get {
                return ResourceManager.GetString("IDS_5509", resourceCulture);
            }
        }
        internal static string IDS_5510 {
            get {
                return ResourceManager.GetString("IDS_5510", resourceCulture);
            }
        }
        internal static string IDS_5511 {
            get {
                return ResourceManager.GetString("IDS_5511", resourceCulture);
            }
        }
        internal static string IDS_5512 {
            get {
                return ResourceManager.GetString("IDS_5512", resourceCulture);
            }
        }
        internal static string IDS_5513 {
            get {
                return ResourceManager.GetString("IDS_5513", resourceCulture);
            }
        }
        internal static string IDS_5514 {
            get {
                return ResourceManager.GetString("IDS_5514", resourceCulture);
            }
        }
        internal static string IDS_5515 {
            get {
                return ResourceManager.GetString("IDS_5515", resourceCulture);
            }
        }
        internal static string IDS_5516 {
            get {
                return ResourceManager.GetString("IDS_5516", resourceCulture);
            }
        }
        internal static string IDS_5517 {
            get {
                return ResourceManager.GetString("IDS_5517", resourceCulture);
            }
        }
        internal static string IDS_5518 {
            get {
                return ResourceManager.GetString("IDS_5518", resourceCulture);
            }
        }
        internal static string IDS_5519 {
            get {
                return ResourceManager.GetString("IDS_5519", resourceCulture);
            }
        }
        internal static string IDS_5520 {
            get {
                return ResourceManager.GetString("IDS_5520", resourceCulture);
            }
        }
        internal static string IDS_5521 {
            get {
                return ResourceManager.GetString("IDS_5521", resourceCulture);
            }
        }
        internal static string IDS_5522 {
            get {
                return ResourceManager.GetString("IDS_5522", resourceCulture);
            }
        }
        internal static string IDS_5523 {
            get {
                return ResourceManager.GetString("IDS_5523", resourceCulture);
            }
        }
        internal static string IDS_5524 {
            get {
                return ResourceManager.GetString("IDS_5524", resourceCulture);
            }
        }
        internal static string IDS_5525 {
            get {
                return ResourceManager.GetString("IDS_5525", resourceCulture);
            }
        }
        internal static string IDS_5526 {
            get {
                return ResourceManager.GetString("IDS_5526", resourceCulture);
            }
        }
        internal static string IDS_5527 {
            get {
                return ResourceManager.GetString("IDS_5527", resourceCulture);
            }
        }
        internal static string IDS_5528 {
            get {
                return ResourceManager.GetString("IDS_5528", resourceCulture);
            }
        }
        internal static string IDS_5529 {
            get {
                return ResourceManager.GetString("IDS_5529", resourceCulture);
            }
        }
        internal static string IDS_5530 {
            get {
                return ResourceManager.GetString("IDS_5530", resourceCulture);
            }
        }
        internal static string IDS_5531 {
            get {
                return ResourceManager.GetString("IDS_5531", resourceCulture);
            }
        }
        internal static string IDS_5532 {
            get {
                return ResourceManager.GetString("IDS_5532", resourceCulture);
            }
        }
        internal static string IDS_5533 {
            get {
                return ResourceManager.GetString("IDS_5533", resourceCulture);
            }
        }
        internal static string IDS_5534 {
            get {
                return ResourceManager.GetString("IDS_5534", resourceCulture);
            }
        }
        internal static string IDS_5535 {
            get {
                return ResourceManager.GetString("IDS_5535", resourceCulture);
            }
        }
        internal static string IDS_5536 {
            get {
                return ResourceManager.GetString("IDS_5536", resourceCulture);
            }
        }
        internal static string IDS_5537 {
            get {
                return ResourceManager.GetString("IDS_5537", resourceCulture);
            }
        }
        internal static string IDS_5538 {
            get {
                return ResourceManager.GetString("IDS_5538", resourceCulture);
            }
        }
        internal static string IDS_5539 {
            get {
                return ResourceManager.GetString("IDS_5539", resourceCulture);
            }
        }
        internal static string IDS_5540 {
            get {
                return ResourceManager.GetString("IDS_5540", resourceCulture);
            }
        }
        internal static string IDS_5541 {
            get {
                return ResourceManager.GetString("IDS_5541", resourceCulture);
            }
        }
        internal static string IDS_5542 {
            get {
                return ResourceManager.GetString("IDS_5542", resourceCulture);
            }
        }
        internal static string IDS_5543 {
            get {
                return ResourceManager.GetString("IDS_5543", resourceCulture);
            }
        }
        internal static string IDS_5544 {
            get {
                return ResourceManager.GetString("IDS_5544", resourceCulture);
            }
        }
        internal static string IDS_5545 {
            get {
                return ResourceManager.GetString("IDS_5545", resourceCulture);
            }
        }
        internal static string IDS_5546 {
            get {
                return ResourceManager.GetString("IDS_5546", resourceCulture);
            }
        }
        internal static string IDS_5547 {
            get {
                return ResourceManager.GetString("IDS_5547", resourceCulture);
            }
        }
        internal static string IDS_5548 {
            get {
                return ResourceManager.GetString("IDS_5548", resourceCulture);
            }
        }
        internal static string IDS_5549 {
            get {
                return ResourceManager.GetString("IDS_5549", resourceCulture);
            }
        }
        internal static string IDS_5550 {
            get {
                return ResourceManager.GetString("IDS_5550", resourceCulture);
            }
        }
        internal static string IDS_5551 {
            get {
                return ResourceManager.GetString("IDS_5551", resourceCulture);
            }
        }
        internal static string IDS_5552 {
            get {
                return ResourceManager.GetString("IDS_5552", resourceCulture);
            }
        }
        internal static string IDS_5553 {
            get {
                return ResourceManager.GetString("IDS_5553", resourceCulture);
            }
        }
        internal static string IDS_5554 {
            get {
                return ResourceManager.GetString("IDS_5554", resourceCulture);
            }
        }
        internal static string IDS_5555 {
            get {
                return ResourceManager.GetString("IDS_5555", resourceCulture);
            }
        }
        internal static string IDS_5556 {
            get {
                return ResourceManager.GetString("IDS_5556", resourceCulture);
            }
        }
        internal static string IDS_5557 {
            get {
                return ResourceManager.GetString("IDS_5557", resourceCulture);
            }
        }
        internal static string IDS_5558 {
            get {
                return ResourceManager.GetString("IDS_5558", resourceCulture);
            }
        }
        internal static string IDS_5559 {
            get {
                return ResourceManager.GetString("IDS_5559", resourceCulture);
            }
        }
        internal static string IDS_5560 {
            get {
                return ResourceManager.GetString("IDS_5560", resourceCulture);
            }
        }
        internal static string IDS_5561 {
            get {
                return ResourceManager.GetString("IDS_5561", resourceCulture);
            }
        }
        internal static string IDS_5562 {
            get {
                return ResourceManager.GetString("IDS_5562", resourceCulture);
            }
        }
        internal static string IDS_5563 {
            get {
                return ResourceManager.GetString("IDS_5563", resourceCulture);
            }
        }
        internal static string IDS_5564 {
            get {
                return ResourceManager.GetString("IDS_5564", resourceCulture);
            }
        }
        internal static string IDS_5565 {
            get {
                return ResourceManager.GetString("IDS_5565", resourceCulture);
            }
        }
        internal static string IDS_5566 {
            get {
                return ResourceManager.GetString("IDS_5566", resourceCulture);
            }
        }
        internal static string IDS_5567 {
            get {
                return ResourceManager.GetString("IDS_5567", resourceCulture);
            }
        }
        internal static string IDS_5568 {
            get {
                return ResourceManager.GetString("IDS_5568", resourceCulture);
            }
        }
        internal static string IDS_5569 {
            get {
                return ResourceManager.GetString("IDS_5569", resourceCulture);
            }
        }
        internal static string IDS_5570 {
            get {
                return ResourceManager.GetString("IDS_5570", resourceCulture);
            }
        }
        internal static string IDS_5571 {
            get {
                return ResourceManager.GetString("IDS_5571", resourceCulture);
            }
        }
        internal static string IDS_5572 {
            get {
                return ResourceManager.GetString("IDS_5572", resourceCulture);
            }
        }
        internal static string IDS_5573 {
            get {
                return ResourceManager.GetString("IDS_5573", resourceCulture);
            }
        }
        internal static string IDS_5574 {
            get {
                return ResourceManager.GetString("IDS_5574", resourceCulture);
            }
        }
        internal static string IDS_5575 {
            get {
                return ResourceManager.GetString("IDS_5575", resourceCulture);
            }
        }
        internal static string IDS_5576 {
            get {
                return ResourceManager.GetString("IDS_5576", resourceCulture);
            }
        }
        internal static string IDS_5577 {
            get {
                return ResourceManager.GetString("IDS_5577", resourceCulture);
            }
        }
        internal static string IDS_5578 {
            get {
                return ResourceManager.GetString("IDS_5578", resourceCulture);
            }
        }
        internal static string IDS_5579 {
            get {
                return ResourceManager.GetString("IDS_5579", resourceCulture);
            }
        }
        internal static string IDS_5580 {
            get {
                return ResourceManager.GetString("IDS_5580", resourceCulture);
            }
        }
        internal static string IDS_5581 {
            get {
                return ResourceManager.GetString("IDS_5581", resourceCulture);
            }
        }
        internal static string IDS_5582 {
            get {
                return ResourceManager.GetString("IDS_5582", resourceCulture);
            }
        }
        internal static string IDS_6051 {
            get {
                return ResourceManager.GetString("IDS_6051", resourceCulture);
            }
        }
        internal static string IDS_6052 {
            get {
                return ResourceManager.GetString("IDS_6052", resourceCulture);
            }
        }
        internal static string IDS_6067 {
            get {
                return ResourceManager.GetString("IDS_6067", resourceCulture);
            }
        }
        internal static string IDS_6068 {
            get {
                return ResourceManager.GetString("IDS_6068", resourceCulture);
            }
        }
        internal static string IDS_6075 {
            get {
                return ResourceManager.GetString("IDS_6075", resourceCulture);
            }
        }
        internal static string IDS_6076 {
            get {
                return ResourceManager.GetString("IDS_6076", resourceCulture);
            }
        }
        internal static string IDS_6077 {
            get {
                return ResourceManager.GetString("IDS_6077", resourceCulture);
            }
        }
        internal static string IDS_6078 {
            get {
                return ResourceManager.GetString("IDS_6078", resourceCulture);
            }
        }
        internal static string IDS_6079 {
            get {
                return ResourceManager.GetString("IDS_6079", resourceCulture);
            }
        }
        internal static string IDS_6080 {
            get {
                return ResourceManager.GetString("IDS_6080", resourceCulture);
            }
        }
        internal static string IDS_6081 {
            get {
                return ResourceManager.GetString("IDS_6081", resourceCulture);
            }
        }
        internal static string IDS_6082 {
            get {
                return ResourceManager.GetString("IDS_6082", resourceCulture);
            }
        }
        internal static string IDS_6083 {
            get {
                return ResourceManager.GetString("IDS_6083", resourceCulture);
            }
        }
        internal static string IDS_6084 {
            get {
                return ResourceManager.GetString("IDS_6084", resourceCulture);
            }
        }
        internal static string IDS_6085 {
            get {
                return ResourceManager.GetString("IDS_6085", resourceCulture);
            }
        }
        internal static string IDS_6086 {
            get {
                return ResourceManager.GetString("IDS_6086", resourceCulture);
            }
        }
        internal static string IDS_6087 {
            get {
                return ResourceManager.GetString("IDS_6087", resourceCulture);
            }
        }
        internal static string IDS_6088 {
            get {
                return ResourceManager.GetString("IDS_6088", resourceCulture);
            }
        }
        internal static string IDS_6089 {
            get {
                return ResourceManager.GetString("IDS_6089", resourceCulture);
            }
        }
        internal static string IDS_6090 {
            get {
                return ResourceManager.GetString("IDS_6090", resourceCulture);
            }
        }
        internal static string IDS_6091 {
            get {
                return ResourceManager.GetString("IDS_6091", resourceCulture);
            }
        }
        internal static string IDS_6092 {
            get {
                return ResourceManager.GetString("IDS_6092", resourceCulture);
            }
        }
        internal static string IDS_6093 {
            get {
                return ResourceManager.GetString("IDS_6093", resourceCulture);
            }
        }
        internal static string IDS_6094 {
            get {
                return ResourceManager.GetString("IDS_6094", resourceCulture);
            }
        }
        internal static string IDS_6095 {
            get {
                return ResourceManager.GetString("IDS_6095", resourceCulture);
            }
        }
        internal static string IDS_6096 {
            get {
                return ResourceManager.GetString("IDS_6096", resourceCulture);
            }
        }
        internal static string IDS_6097 {
            get {
                return ResourceManager.GetString("IDS_6097", resourceCulture);
            }
        }
        internal static string IDS_6098 {
            get {
                return ResourceManager.GetString("IDS_6098", resourceCulture);
            }
        }
        internal static string IDS_6099 {
            get {
                return ResourceManager.GetString("IDS_6099", resourceCulture);
            }
        }
        internal static string IDS_6100 {
            get {
                return ResourceManager.GetString("IDS_6100", resourceCulture);
            }
        }
        internal static string IDS_6101 {
            get {
                return ResourceManager.GetString("IDS_6101", resourceCulture);
            }
        }
        internal static string IDS_6102 {
            get {
                return ResourceManager.GetString("IDS_6102", resourceCulture);
            }
        }
        internal static string IDS_6103 {
            get {
                return ResourceManager.GetString("IDS_6103", resourceCulture);
            }
        }
        internal static string IDS_6104 {
            get {
                return ResourceManager.GetString("IDS_6104", resourceCulture);
            }
        }
        internal static string IDS_6105 {
            get {
                return ResourceManager.GetString("IDS_6105", resourceCulture);
            }
        }
        internal static string IDS_6106 {
            get {
                return ResourceManager.GetString("IDS_6106", resourceCulture);
            }
        }
        internal static string IDS_7000 {
            get {
                return ResourceManager.GetString("IDS_7000", resourceCulture);
            }
        }
        internal static string IDS_7001 {
            get {
                return ResourceManager.GetString("IDS_7001", resourceCulture);
            }
        }
        internal static string IDS_7002 {
            get {
                return ResourceManager.GetString("IDS_7002", resourceCulture);
            }
        }
        internal static string IDS_7003 {
            get {
                return ResourceManager.GetString("IDS_7003", resourceCulture);
            }
        }
        internal static string IDS_7004 {
            get {
                return ResourceManager.GetString("IDS_7004", resourceCulture);
            }
        }
        internal static string IDS_7005 {
            get {
                return ResourceManager.GetString("IDS_7005", resourceCulture);
            }
        }
        internal static string IDS_7006 {
            get {
                return ResourceManager.GetString("IDS_7006", resourceCulture);
            }
        }
    }
}
